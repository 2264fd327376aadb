/*
 * Checks the SysLog log service with xUnit facts. xUnit builds a new test-class instance for each
 * fact, so the constructor's Log_Clear runs before each one and every fact starts from an empty
 * log.
 */
using System;
using System.Collections.Generic;
using Alrotix.PelvoVel.BL.SysLog;
using Alrotix.PelvoVel.Type.DAO;
using Xunit;

public class SysLogTests
{
	private SysLog log = SysLog.GetSysLog();
	private List<SysLogItem> found;

	public SysLogTests()
	{
		log.Log_Clear();
	}

	[Fact]
	public void GetSysLog_ReturnsOneConnectedInstance()
	{
		Assert.Same(log, SysLog.GetSysLog());
		Assert.Equal(0, log.Log_Add("a", SysLogType.Info));
	}

	[Fact]
	public void Log_Add_StampsContentAndRejectsNull()
	{
		DateTime before = DateTime.Now;
		// Null content is refused with -1000 and adds nothing, so the later query finds exactly
		// one entry.
		Assert.Equal(-1000, log.Log_Add(null, SysLogType.Info));
		log.Log_Add("a", SysLogType.Error);
		Assert.Equal(1, log.Log_Query(new SysLogFilter(), out found));
		Assert.Equal("a", found[0].logDetail);
		Assert.Equal(SysLogType.Error, found[0].logType);
		Assert.InRange(found[0].logTime, before, DateTime.Now);
	}

	[Fact]
	public void Log_Query_SelectsAddedItemsByTypeAndTime()
	{
		DateTime t = new DateTime(2026, 1, 1);
		// Entries get days 0, 1 and 2 and types cast from 0, 1 and 2; the assertions expect type 1
		// to be Warning and the one-day inclusive range to pick only entry "1".
		for (int i = 0; i < 3; i++)
			log.Log_Add(new SysLogItem { logTime = t.AddDays(i), logDetail = "" + i, logType = (SysLogType)i });

		Assert.Equal(1, log.Log_Query(new SysLogFilter { logType = SysLogType.Warning }, out found));
		Assert.Equal("1", found[0].logDetail);
		Assert.Equal(1, log.Log_Query(new SysLogFilter { beginTime = t.AddDays(1), endTime = t.AddDays(1) }, out found));
		Assert.Equal("1", found[0].logDetail);
	}

	[Fact]
	public void Log_Clear_RemovesEveryEntry()
	{
		log.Log_Add("a", SysLogType.Info);
		Assert.Equal(0, log.Log_Clear());
		Assert.Equal(0, log.Log_Query(new SysLogFilter(), out found));
	}

	[Fact]
	public void Reset_BuildsNewInstanceThatKeepsEntries()
	{
		log.Log_Add("a", SysLogType.Info);
		SysLog.Reset();
		Assert.True(SysLog.IsReseted);
		SysLog renewed = SysLog.GetSysLog();
		Assert.False(SysLog.IsReseted);
		Assert.NotSame(log, renewed);
		// The renewed instance still finds the entry that was added before Reset.
		Assert.Equal(1, renewed.Log_Query(new SysLogFilter(), out found));
	}
}
