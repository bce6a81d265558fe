/*
 * Plain data record holding one attendance day's claim requirements, all fields public.
 */
using UnityEngine;

public class CAttendanceData    
{	
	/// <summary>
	/// Zero until assigned.
	/// </summary>
	public int Day = 0;
	public int VipLevel = 0; //领取所需最低贵族等级，不区分月份
	public uint MailRewardCode = 0; //领取所需的邮件，可未创建（id相同），如果填写了，配置多条，前提必须服务器随机mail中有这些邮件（用时需验证），当可领取的id的最高等级无法领取时，可以领取第二（又id但贵族等级低）第一个参数
	
}
