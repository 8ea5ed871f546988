/// <summary>
/// A control that can render itself and report its name and visibility.
/// </summary>
public interface KGFIControl {
	void Render();
	string GetName();
	bool IsVisible();
}
