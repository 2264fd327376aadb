/*
 * Lazily builds one shared instance that asks the DAO driver for a log DAO and forwards add, query
 * and clear calls to it, each returning its own negative code when no DAO was obtained. Reset
 * drops the instance and sets a flag, so the next GetSysLog call builds a fresh one and clears the
 * flag.
 */
using System;
using System.Collections.Generic;
using Alrotix.PelvoVel.DAO;
using Alrotix.PelvoVel.Type.DAO;

namespace Alrotix.PelvoVel.BL.SysLog
{
	public class SysLog : ISysLogDao
	{
		private ISysLogDao sysLogDao;
		private static IDaoDriver daoDriver = null;
		private static bool isReseted = false;

		private static SysLog _sysLog;

		private SysLog()
		{
			// If no driver comes back, sysLogDao stays null and every operation below fails with
			// its negative code.
			DaoManager.GetDaoDriver(ref daoDriver);
			if (daoDriver != null)
			{
				daoDriver.GetLogDao(out sysLogDao);
			}
		}

		public static SysLog GetSysLog()
		{
			if ((_sysLog == null) || isReseted)
			{
				_sysLog = new SysLog();
				isReseted = false;
			}

			return _sysLog;
		}

		public int Log_Add(string content, SysLogType type)
		{
			// Null content fails with -1000 before any DAO is reached; entries are stamped with
			// local time.
			if (content == null)
				return -1000;

			SysLogItem log = new SysLogItem();
			log.logTime = DateTime.Now;
			log.logDetail = content;
			log.logType = type;

			return Log_Add(log);
		}

		public static bool IsReseted
		{
			get
			{
				return isReseted;
			}
		}

		public static int Reset()
		{
			_sysLog = null;
			isReseted = true;

			return 0;
		}

		/// <summary>
		/// 添加日志
		/// </summary>
		/// <param name="logObj">日志对象</param>
		/// <returns>操作失败返回小于 0 的整数</returns>
		public int Log_Add(SysLogItem logObj)
		{
			if (sysLogDao == null)
				return -1650;

			return sysLogDao.Log_Add(logObj);
		}

		/// <summary>
		/// 查看日志
		/// </summary>
		/// <param name="logFilter">日志过滤器</param>
		/// <param name="logDataSet">日志数据集</param>
		/// <returns>操作失败返回小于 0 的整数</returns>
		public int Log_Query(SysLogFilter logFilter, out List<SysLogItem> logDataSet)
		{
			if (sysLogDao == null)
			{
				// The out list must be assigned even on failure, so callers get null.
				logDataSet = null;
				return -1649;
			}

			return sysLogDao.Log_Query(logFilter, out logDataSet);
		}

		/// <summary>
		/// 清除所有日志
		/// </summary>
		/// <returns>操作失败返回小于 0 的整数</returns>
		public int Log_Clear()
		{
			if (sysLogDao == null)
				return -1646;

			return sysLogDao.Log_Clear();
		}
	}
}
