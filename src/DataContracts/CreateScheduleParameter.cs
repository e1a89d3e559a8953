/*
 * Describes one schedule-file request: the schedule, a date range, and optionally a production id
 * and output format, serialized in fixed member order.
 */
using System;
using System.Runtime.Serialization;
using Jalbeno.WCF.Common.Contracts.DataContracts;

namespace Jalbeno.WCF.SchedulesService.Contracts.DataContracts
{
  [DataContract]
  public class CreateScheduleParameter
  {
    [DataMember(IsRequired = true, Order = 1)]
    public Schedule Schedule { get; set; }
    [DataMember(IsRequired = true, Order = 2)]
    public DateTime Start { get; set; }
    [DataMember(IsRequired = true, Order = 3)]
    public DateTime End { get; set; }
    /// <summary>
    /// Not required on the wire, so a request without it deserializes as 0.
    /// </summary>
    [DataMember(IsRequired = false, Order = 4)]
    public int ProductionId { get; set; }
    [DataMember(IsRequired = false, Order = 5)]
    public PrintFileFormat Format { get; set; }
  }
}
