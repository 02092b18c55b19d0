// Stand-in for the UFPS first-person player asset (vp_* components). A plain player that keeps the
// fields and states the game sets (motor acceleration, states such as "Freeze", mouse look
// sensitivity and invert, camera pitch, yaw and shake, crosshair hiding) and moves nothing itself.
using System.Collections.Generic;
using UnityEngine;

public class vp_StateManager
{
    readonly HashSet<string> enabledStates = new HashSet<string>();
    public void SetState(string state, bool enabled)
    {
        if (enabled) enabledStates.Add(state); else enabledStates.Remove(state);
    }
    public bool IsEnabled(string state) { return enabledStates.Contains(state); }
}

public class vp_Component : MonoBehaviour
{
    vp_StateManager states;
    public vp_StateManager StateManager { get { return states ?? (states = new vp_StateManager()); } }
    public void SetState(string state) { SetState(state, true, false, false); }
    public void SetState(string state, bool enabled) { SetState(state, enabled, false, false); }
    public void SetState(string state, bool enabled, bool recursive, bool includeDisabled)
    {
        StateManager.SetState(state, enabled);
        if (!recursive) return;
        foreach (vp_Component c in GetComponentsInChildren<vp_Component>(includeDisabled))
            if (c != this) c.StateManager.SetState(state, enabled);
    }
    /// <summary>Whether the state was last set on.</summary>
    public bool IsState(string state) { return StateManager.IsEnabled(state); }
}

public class vp_Controller : vp_Component { }

public class vp_FPController : vp_Controller
{
    public float MotorAcceleration = 0.18f;
}

public class vp_FPInput : vp_Component
{
    public Vector2 MouseLookSensitivity = new Vector2(5f, 5f);
    public bool MouseLookInvert;
}

public class vp_FPCamera : vp_Component
{
    public float Pitch, Yaw;
    public float ShakeSpeed;
}

public class vp_SimpleCrosshair : MonoBehaviour
{
    public bool Hide;
}

public class vp_FPInventory : vp_Component { }

public static class vp_Utility
{
    public static bool LockCursor
    {
        get { return Cursor.lockState == CursorLockMode.Locked; }
        set { Cursor.lockState = value ? CursorLockMode.Locked : CursorLockMode.None; Cursor.visible = !value; }
    }
}
