/*
 * Carries the schedule-creation parameters as a mandatory SOAP header inside a wrapped WCF request
 * message.
 */
using System.ServiceModel;
using Jalbeno.WCF.SchedulesService.Contracts.DataContracts;

namespace Jalbeno.WCF.SchedulesService.Contracts.MessageContracts
{
  [MessageContract(IsWrapped = true)]
  public class CreateScheduleMessage
  {
    [MessageHeader(MustUnderstand = true)]
    public CreateScheduleParameter CreateScheduleParameter { get; set; }
  }
}
