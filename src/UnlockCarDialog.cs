/// <summary>
/// Keeps only a public shown flag, which Hide clears; draws nothing.
/// </summary>
public class UnlockCarDialog {
	public bool isShown;

	public void Hide(){
		isShown = false;
	}
}
