/*
 * A custom GUI panel that supplies a name, a header name and an icon texture, and renders itself.
 */
using UnityEngine;

public interface KGFICustomGUI {
	string GetName();
	string GetHeaderName();
	Texture2D GetIcon();
	void Render();
}
