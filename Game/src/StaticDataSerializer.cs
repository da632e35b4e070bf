/*
 * Reads protobuf data files from local storage, either as one object of the generic type or as a
 * sequence of them. Both methods open the file, read and discard its first four bytes, and then
 * pass the rest to the shared serializer with Fixed32 length prefixes. The stream is closed
 * whether deserialization finishes or throws.
 */
using System.IO;

public class StaticDataSerializer<Type>
{
    public Type Deserialize(string filename)
    {
        Stream fstream = LocalStorageUtil.OpenStream(filename);

        if (fstream != null)
        {
	        byte[] buff=new byte[4];
	        fstream.Read(buff,0,4);

            Type dataRetrieved;
            try
            {
                dataRetrieved = (Type)StaticDataManager.Instance.MySerializer.DeserializeWithLengthPrefix(fstream, null, typeof(Type), ProtoBuf.PrefixStyle.Fixed32, 0);
            }
            finally
            {
                fstream.Close();
            }

            return dataRetrieved;
        }

        // If the file cannot be opened, this returns default(Type), which is null for reference
        // types; DeserializeList returns null in the same case.
        return default(Type);
    }

    public System.Collections.Generic.List<Type> DeserializeList(string filename)
    {
        Stream fstream = LocalStorageUtil.OpenStream(filename);

        if (fstream != null)
        {
            byte[] buff = new byte[4];
            fstream.Read(buff, 0, 4);

            var dataRetrieved = new System.Collections.Generic.List<Type>();

            try
            {
                // DeserializeItems yields items lazily, so the whole loop must finish inside try
                // before finally closes the stream.
                foreach (Type val in StaticDataManager.Instance.MySerializer.DeserializeItems<Type>(fstream, ProtoBuf.PrefixStyle.Fixed32, 0))
                {
                    dataRetrieved.Add(val);
                }
            }
            finally
            {
                fstream.Close();
            }

            return dataRetrieved;
        }

        return null;
    }
}
