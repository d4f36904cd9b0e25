namespace CarroDeLaCompra.Presenters
{
	using CarroDeLaCompra.Repositories;

	public abstract class PresenterBase
	{
		private static bool exiting;

		public void ExitApplication()
		{
            Exit();
		}

		/// <summary>
		/// Quits once: Application.Exit raises every form's closing handler, and those quit too.
		/// </summary>
		public static void Exit()
		{
            if (exiting)
                return;
            exiting = true;
            // Waits for queued saves so a quit does not cut off a file being written.
            CarroThreads.WaitToEnd();
            System.Windows.Forms.Application.Exit();
		}
	}
}
