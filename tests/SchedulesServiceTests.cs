/*
 * Tests the service through a WCF client of its host.
 */
using System;
using System.ServiceModel;
using System.Text;
using Jalbeno.WCF.SchedulesService.Contracts.DataContracts;
using Jalbeno.WCF.SchedulesService.Contracts.MessageContracts;
using Jalbeno.WCF.SchedulesService.Contracts.ServiceContracts;
using Xunit;

namespace Jalbeno.WCF.SchedulesService.Tests
{
  public class SchedulesServiceTests
  {
    /// <summary>
    /// Opened once when the class's statics initialize and shared by both tests; it uses port 8734
    /// so it does not clash with Main's default of 8733.
    /// </summary>
    static readonly ServiceHost Host = SchedulesService.OpenHost("http://localhost:8734/SchedulesService");
    /// <summary>
    /// The channel uses the same basic HTTP binding as the host's endpoint at its base address, so
    /// calls go through real WCF serialization.
    /// </summary>
    static readonly ISchedulesService Client =
      ChannelFactory<ISchedulesService>.CreateChannel(new BasicHttpBinding(), new EndpointAddress(Host.BaseAddresses[0]));

    [Fact]
    public void ListsAndGetsSchedules()
    {
      // Depends on the deployed XML data: the second schedule's output period must end on 30 June
      // 2026.
      Assert.Equal(new DateTime(2026, 6, 30), Client.GetSchedules()[1].AvailableOutputPeriod.End);
      Assert.Contains("x9", Assert.ThrowsAny<FaultException>(() => Client.GetSchedule("x9")).Message);
    }

    [Fact]
    public void CreatesScheduleFile()
    {
      // ProductionId is left at 0, so the first call must fault because this schedule requires a
      // production id.
      var parameter = new CreateScheduleParameter { Schedule = Client.GetSchedule("2"), Start = new DateTime(2026, 6, 29), End = new DateTime(2026, 6, 30) };
      // The request holds this same parameter object, so later changes to parameter reach the next
      // call.
      var request = new CreateScheduleMessage { CreateScheduleParameter = parameter };
      Assert.Contains("production id", Assert.ThrowsAny<FaultException>(() => Client.CreateSchedule(request)).Message);
      parameter.ProductionId = 7;
      var file = Client.CreateSchedule(request);
      // The ".csv" extension relies on the default value of Format.
      Assert.Equal("Production plan.csv", file.FileName);
      // Both days are included, each as a "date;name;production id" line ending in a newline.
      Assert.Equal("2026-06-29;Production plan;7\n2026-06-30;Production plan;7\n", Encoding.UTF8.GetString(file.Content));
      // Moving End past the period's end makes the range check fault.
      parameter.End = new DateTime(2026, 7, 1);
      Assert.Contains("period", Assert.ThrowsAny<FaultException>(() => Client.CreateSchedule(request)).Message);
    }
  }
}
