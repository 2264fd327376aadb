/*
 * Keeps system log entries in one process-wide in-memory list. DaoManager hands out a new
 * MemoryDaoDriver, whose GetLogDao returns the driver itself as the log DAO. Because the list is
 * static, entries added through any driver instance are seen and cleared by all others.
 */
using System.Collections.Generic;
using Alrotix.PelvoVel.Type.DAO;

namespace Alrotix.PelvoVel.DAO
{
	public interface ISysLogDao
	{
		int Log_Add(SysLogItem logObj);
		int Log_Query(SysLogFilter logFilter, out List<SysLogItem> logDataSet);
		int Log_Clear();
	}

	public interface IDaoDriver
	{
		int GetLogDao(out ISysLogDao logDao);
	}

	public static class DaoManager
	{
		/// <summary>
		/// 获取数据访问驱动
		/// </summary>
		public static int GetDaoDriver(ref IDaoDriver daoDriver)
		{
			daoDriver = new MemoryDaoDriver();
			return 0;
		}
	}

	/// <summary>
	/// 内存数据访问驱动，整个进程共用一份日志
	/// </summary>
	public class MemoryDaoDriver : IDaoDriver, ISysLogDao
	{
		private static List<SysLogItem> logs = new List<SysLogItem>();

		public int GetLogDao(out ISysLogDao logDao)
		{
			logDao = this;
			return 0;
		}

		public int Log_Add(SysLogItem logObj)
		{
			logs.Add(logObj);
			return 0;
		}

		public int Log_Query(SysLogFilter logFilter, out List<SysLogItem> logDataSet)
		{
			// A filter field left null matches every entry, and both time bounds are inclusive, so
			// a beginTime and endTime equal to one entry's time select just that entry.
			logDataSet = logs.FindAll(log =>
				(logFilter.beginTime == null || log.logTime >= logFilter.beginTime) &&
				(logFilter.endTime == null || log.logTime <= logFilter.endTime) &&
				(logFilter.logType == null || log.logType == logFilter.logType));
			return logDataSet.Count;
		}

		public int Log_Clear()
		{
			logs.Clear();
			return 0;
		}
	}
}
