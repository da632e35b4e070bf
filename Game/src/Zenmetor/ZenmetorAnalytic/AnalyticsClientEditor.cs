/*
 * Analytics client that keeps every no-op member of AnalyticsClientBase.
 */
namespace Zenmetor.ZenmetorAnalytic
{
	public class AnalyticsClientEditor : AnalyticsClientBase
	{
	}
}
