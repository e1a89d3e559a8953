/*
 * Defines the schedule descriptor sent to clients and the enums for its kind and period unit, all
 * serialized with data-contract rules.
 */
using System.Runtime.Serialization;
using Jalbeno.WCF.Common.Contracts.DataContracts;

namespace Jalbeno.WCF.SchedulesService.Contracts.DataContracts
{
  /// <summary>
  /// Without a DataContract attribute, every member of these enums is serialized by its name, so
  /// renaming one changes the wire value.
  /// </summary>
  public enum ScheduleType
  {
    Unknown,
    MasterPlan,
    ActivityListPlan,
    DailySchedule,
    ProductionPlan,
    ActivityCalender,
    CastAndPersStatusPlan
  }

  public enum SchedulePeriodType
  {
    None,
    Weeks,
    Months,
    Years,
    Seasons,
    Days
  }

  [DataContract]
  public class Schedule
  {
    [DataMember]
    public int Id { get; set; }
    [DataMember]
    public string Name { get; set; }
    [DataMember]
    public ScheduleType Type { get; set; }
    [DataMember]
    public SchedulePeriodType SchedulePeriodType { get; set; }
    [DataMember]
    public int SchedulePeriodCount { get; set; }
    [DataMember]
    public bool IsProductionRequired { get; set; }
    [DataMember]
    public Period AvailableOutputPeriod { get; set; }
  }
}
