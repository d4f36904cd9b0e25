namespace CarroDeLaCompra.Presenters
{
	using CarroDeLaCompra.Repositories;

	public abstract class PresenterBase
	{
		public void ExitApplication()
		{
            // Waits for queued saves so a quit does not cut off a file being written.
            CarroThreads.WaitToEnd();
            System.Windows.Forms.Application.Exit();
		}
	}
}
