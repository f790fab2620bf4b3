/// <summary>
/// How Scene4.GetScreenshot takes the screen.
/// </summary>
public enum CaptureMethod
{
	AppCapture_Synch
}
