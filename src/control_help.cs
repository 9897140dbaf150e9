/// <summary>
/// Only declares the parameterless button_k event; nothing here raises it.
/// </summary>
public class control_help {
	public delegate void OnClickEvent();
	public event OnClickEvent button_k;
}
