/*
 * Carries the outcome of a service call as a protobuf-net message, with a status code in field 1
 * and a text message in field 2. Both fields start at their declared defaults. An instance, or an
 * encoded message that leaves a field out, therefore reads as a failed call with an empty message.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace AppProtos
{
  [Serializable, ProtoContract(Name=@"ServiceCallResponse")]
  public partial class ServiceCallResponse : IExtensible
  {
    /// <summary>
    /// Starts at UnableToCompleteOperation, so the call counts as failed until a caller sets
    /// Success. Success (0) differs from the default and is always written.
    /// </summary>
    private Status _status = global::AppProtos.ServiceCallResponse.Status.UnableToCompleteOperation;
    private string _message = "";

    public ServiceCallResponse() {}

    [DefaultValue(global::AppProtos.ServiceCallResponse.Status.UnableToCompleteOperation)]
    [ProtoMember(1, IsRequired = false, Name=@"status", DataFormat = DataFormat.TwosComplement)]
    public Status status
    {
      get { return _status; }
      set { _status = value; }
    }

    [ProtoMember(2, IsRequired = false, Name=@"message", DataFormat = DataFormat.Default)]
    [DefaultValue("")]
    public string message
    {
      get { return _message; }
      set { _message = value; }
    }

    #region IExtensible
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    #endregion

    [ProtoContract(Name=@"Status")]
    public enum Status
    {
      
      [ProtoEnum(Name=@"Success", Value=0)]
      Success = 0,
            
      [ProtoEnum(Name=@"UnableToCompleteOperation", Value=1)]
      UnableToCompleteOperation = 1
    }
  }

}
