using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using AppProtos;
using ProtoBuf;
using Xunit;

/// <summary>
/// The precompiled serializer (002) against the message classes (001): what the REST calls and the
/// static-data loader send and read through <c>new MySerializer()</c>.
/// </summary>
public class AppProtosTests
{
	[Fact]
	public void EnumValuesWithoutAWireNumberAreRejected()
	{
		InitResponse init = new InitResponse { status = (InitResponse.Status)9 };
		Assert.Throws<ProtoException>(() => new MySerializer().Serialize(new MemoryStream(), init));
		// Field 1 (status) as a varint holding 9.
		MemoryStream wire = new MemoryStream(new byte[] { 0x08, 0x09 });
		Assert.Throws<ProtoException>(() => new MySerializer().Deserialize(wire, null, typeof(InitResponse)));
	}

	/// <summary>
	/// Every message, filled with values that are not its defaults, must come back the same and must
	/// be written exactly as protobuf-net writes it from the contract the 001 class declares.
	/// </summary>
	[Fact]
	public void EveryMessageMatchesItsDeclaredContract()
	{
		ProtoBuf.Meta.RuntimeTypeModel contract = ProtoBuf.Meta.RuntimeTypeModel.Create();
		MySerializer serializer = new MySerializer();
		List<string> failures = new List<string>();
		Type[] messages = typeof(Asset).Assembly.GetTypes().Where(t => t.IsClass && t.GetCustomAttribute<ProtoContractAttribute>() != null).ToArray();
		for (int round = 0; round < 6; round++)
		{
			foreach (Type type in messages)
			{
				object value = Fill(type, round, 0);
				byte[] written = Write(serializer, value);
				byte[] again = Write(serializer, serializer.Deserialize(new MemoryStream(written), null, type));
				if (!written.SequenceEqual(again) || !written.SequenceEqual(Write(contract, value)))
				{
					failures.Add(type.FullName);
				}
			}
		}
		Assert.Empty(failures.Distinct());
	}

	static byte[] Write(ProtoBuf.Meta.TypeModel model, object value)
	{
		MemoryStream stream = new MemoryStream();
		model.Serialize(stream, value);
		return stream.ToArray();
	}

	static object Fill(Type type, int round, int depth)
	{
		object value = Activator.CreateInstance(type);
		int n = round;
		foreach (PropertyInfo property in type.GetProperties().Where(p => p.GetCustomAttribute<ProtoMemberAttribute>() != null))
		{
			Type propertyType = property.PropertyType;
			bool isList = propertyType.IsGenericType && propertyType.GetGenericTypeDefinition() == typeof(List<>);
			object member = Sample(isList ? propertyType.GetGenericArguments()[0] : propertyType, ++n, round, depth);
			if (member == null) continue;
			if (isList) ((IList)property.GetValue(value)).Add(member);
			else if (property.CanWrite) property.SetValue(value, member);
		}
		return value;
	}

	static object Sample(Type type, int n, int round, int depth)
	{
		if (type == typeof(string)) return "s" + n;
		if (type == typeof(bool)) return true;
		if (type == typeof(float) || type == typeof(double)) return Convert.ChangeType(n + 0.5, type);
		if (type.IsEnum)
		{
			Array members = Enum.GetValues(type);
			return members.GetValue((n * 7 + round) % members.Length);
		}
		if (type.IsPrimitive) return Convert.ChangeType(n, type);
		return depth < 2 ? Fill(type, round, depth + 1) : null;
	}
}
