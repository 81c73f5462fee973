namespace SpriteLampBackend
{
	//Allows for graphical elements of the program to receive logging output messages
	public class LogOutput
	{
		private PushOutput pushOutput;

		public void AppendText(string text)
		{
			// Messages are dropped silently when no receiver is attached.
			if (pushOutput == null)
			{
				return;
			}
			else
			{
				pushOutput(text);
			}
		}

		public LogOutput(PushOutput outputDelegate)
		{
			pushOutput = outputDelegate;
		}

		public LogOutput()
		{
			pushOutput = null;
		}
	}
}
