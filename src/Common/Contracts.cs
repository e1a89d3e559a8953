/*
 * Defines a date range, the file formats and the created-file reply.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace Jalbeno.WCF.Common.Contracts.DataContracts
{
  /// <summary>
  /// Only member; CreateSchedule lowercases its name for the file extension, so Csv gives ".csv".
  /// </summary>
  public enum PrintFileFormat
  {
    Csv
  }

  [DataContract]
  public class Period
  {
    [DataMember]
    public DateTime Start { get; set; }
    [DataMember]
    public DateTime End { get; set; }
  }
}

namespace Jalbeno.WCF.Common.Contracts.MessageContracts
{
  /// <summary>
  /// The file name travels as a SOAP header, while the bytes form the message body.
  /// </summary>
  [MessageContract]
  public class CreateFileReturnMessage
  {
    [MessageHeader]
    public string FileName { get; set; }
    [MessageBodyMember]
    public byte[] Content { get; set; }
  }
}
