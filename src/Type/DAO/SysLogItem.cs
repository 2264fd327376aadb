/*
 * Plain data types describe a system log entry and the criteria for selecting entries; nothing
 * here applies the filter itself.
 */
using System;

namespace Alrotix.PelvoVel.Type.DAO
{
	/// <summary>
	/// Without explicit values, Info, Warning and Error take the underlying values 0, 1 and 2.
	/// </summary>
	public enum SysLogType
	{
		Info,
		Warning,
		Error
	}

	/// <summary>
	/// 日志对象
	/// </summary>
	public class SysLogItem
	{
		public DateTime logTime;
		public string logDetail;
		public SysLogType logType;
	}

	/// <summary>
	/// 日志过滤器，为 null 的条件不过滤
	/// </summary>
	public class SysLogFilter
	{
		public DateTime? beginTime;
		public DateTime? endTime;
		public SysLogType? logType;
	}
}
