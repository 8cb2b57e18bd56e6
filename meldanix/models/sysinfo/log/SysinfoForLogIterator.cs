using meldanix.models.sysinfo.page;

namespace meldanix.models.sysinfo.log
{
	/// <summary>
	/// Hands the system information a log records, every device of the machine with its
	/// properties, to a handler.
	/// </summary>
	public class SysinfoForLogIterator
	{
		private readonly ISysinfoPageHandler handler_;

		public SysinfoForLogIterator( ISysinfoPageHandler handler )
		{
			handler_ = handler;
		}

		public void Iterate()
		{
			new SysinfoPageIterator( handler_, SysinfoPageIterator.ExtendedPage ).Iterate();
		}
	}
}
