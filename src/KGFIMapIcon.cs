/*
 * A map icon reports its category, color, arrow texture, scale, depth and tooltip text, and the
 * transform, name and representation GameObject it stands for. It also carries visibility and
 * blink flags, and a tooltip flag that can be set.
 */
using UnityEngine;

public interface KGFIMapIcon {
	string GetCategory();
	Color GetColor();
	Texture2D GetTextureArrow();
	bool GetRotate();
	bool GetIsVisible();
	bool GetIsArrowVisible();
	Transform GetTransform();
	string GetGameObjectName();
	GameObject GetRepresentation();
	bool GetShowToolTip();
	void SetShowToolTip(bool theShowTooltip);
	string GetToolTipText();
	float GetIconScale();
	bool GetIsBlinking();
	int GetDepth();
	void SetIsBlinking(bool theActivate);
}
