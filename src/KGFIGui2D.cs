/// <summary>
/// A 2D GUI element that renders itself and reports an integer layer.
/// </summary>
public interface KGFIGui2D {
	void RenderGUI();
	int GetLayer();
}
