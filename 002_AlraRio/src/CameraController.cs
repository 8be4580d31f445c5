/// <summary>
/// Camera settings holder owned by AppMain. Nothing reads or writes it yet; it only keeps the
/// place AppMain exposes through its CameraController property.
/// </summary>
public class CameraController
{
}
