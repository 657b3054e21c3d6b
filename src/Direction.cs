using UnityEngine;

/// <summary>
/// Axis choice for a slider. SnapSlider holds one but snaps only along x.
/// </summary>
public enum Direction { X_Direction, Y_Direction }
