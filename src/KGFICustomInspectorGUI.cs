/// <summary>
/// Draws inspector GUI for an object, with a flag for whether it is a prefab.
/// </summary>
public interface KGFICustomInspectorGUI {
	void DrawInspectorGUI(object theObject, bool theIsPrefab);
}
