/*
 * Exposes request-reply operations that list schedules, fetch one by string id and create a
 * schedule file.
 */
using System.ServiceModel;
using Jalbeno.WCF.Common.Contracts.MessageContracts;
using Jalbeno.WCF.SchedulesService.Contracts.DataContracts;
using Jalbeno.WCF.SchedulesService.Contracts.MessageContracts;

namespace Jalbeno.WCF.SchedulesService.Contracts.ServiceContracts
{
  [ServiceContract]
  public interface ISchedulesService
  {
    [OperationContract]
    Schedule[] GetSchedules();

    [OperationContract]
    Schedule GetSchedule(string id);

    /// <summary>
    /// Request-reply, so the caller waits for the returned message.
    /// </summary>
    [OperationContract(IsOneWay = false)]
    CreateFileReturnMessage CreateSchedule(CreateScheduleMessage request);
  }
}
