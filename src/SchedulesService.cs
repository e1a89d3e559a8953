/*
 * Implements the schedules service; Main hosts it.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Text;
using Jalbeno.WCF.Common.Contracts.MessageContracts;
using Jalbeno.WCF.SchedulesService.Contracts.DataContracts;
using Jalbeno.WCF.SchedulesService.Contracts.MessageContracts;
using Jalbeno.WCF.SchedulesService.Contracts.ServiceContracts;

namespace Jalbeno.WCF.SchedulesService
{
  /// <summary>
  /// IncludeExceptionDetailInFaults makes WCF send the details of unhandled exceptions back to
  /// clients in faults.
  /// </summary>
  [ServiceBehavior(IncludeExceptionDetailInFaults = true)]
  public class SchedulesService : ISchedulesService
  {
    public Schedule[] GetSchedules()
    {
      // The XML file is read from the application's base directory on every call, with no caching,
      // so each lookup sees the file's current contents.
      using (var stream = File.OpenRead(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "schedules.xml")))
        return (Schedule[])new DataContractSerializer(typeof(Schedule[])).ReadObject(stream);
    }

    /// <summary>
    /// Compares the string form of each schedule's Id with id; when Array.Find returns null, the
    /// caller gets a FaultException whose message names the id, e.g. "Unknown id x9".
    /// </summary>
    public Schedule GetSchedule(string id) =>
      Array.Find(GetSchedules(), s => s.Id.ToString() == id) ?? throw new FaultException("Unknown id " + id);

    public CreateFileReturnMessage CreateSchedule(CreateScheduleMessage request)
    {
      var parameter = request.CreateScheduleParameter;
      var schedule = parameter.Schedule;
      // A ProductionId of 0 counts as missing, but only for schedules that require production.
      if (schedule.IsProductionRequired && parameter.ProductionId == 0)
        throw new FaultException("A production id is needed");
      // The requested range must lie inside the schedule's output period, compared as full
      // date-times.
      if (parameter.Start < schedule.AvailableOutputPeriod.Start || parameter.End > schedule.AvailableOutputPeriod.End)
        throw new FaultException("Outside the output period");
      var file = "";
      // Starts at Start's date and steps one day while day <= End, so 29 and 30 June give two
      // lines; if Start is after End, the content is empty.
      for (var day = parameter.Start.Date; day <= parameter.End; day = day.AddDays(1))
        file += day.ToString("yyyy-MM-dd") + ";" + schedule.Name + ";" + parameter.ProductionId + "\n";
      return new CreateFileReturnMessage { FileName = schedule.Name + "." + parameter.Format.ToString().ToLower(), Content = Encoding.UTF8.GetBytes(file) };
    }

    public static ServiceHost OpenHost(string address)
    {
      var host = new ServiceHost(typeof(SchedulesService), new Uri(address));
      // A single basic HTTP endpoint sits at the base address itself; the caller owns the opened
      // host and must close it.
      host.AddServiceEndpoint(typeof(ISchedulesService), new BasicHttpBinding(), "");
      host.Open();
      return host;
    }

    static void Main(string[] args)
    {
      var address = args.Length > 0 ? args[0] : "http://localhost:8733/SchedulesService";
      OpenHost(address);
      Console.WriteLine(address);
      // Blocks until Enter is pressed; the host keeps serving while Main waits.
      Console.ReadLine();
    }
  }
}
