public static class GuiExtensions
{

    /// <summary>
    /// A shorthand version of GUILayout. BeginHorizontal ... EndHorizontal
    /// with support for actions on the horizontalBlockActions.
    /// </summary>
    public static System.Action<System.Action> Horizontal = delegate(System.Action horizontalBlockActions)
    {
        UnityEngine.GUILayout.BeginHorizontal();
        horizontalBlockActions();
        // Each Begin needs its matching End in the same pass, or GUILayout's group nesting falls
        // out of step.
        UnityEngine.GUILayout.EndHorizontal();
    };

    /// <summary>
    /// A shorthand version of GUILayout. BeginVertical ... EndVertical
    /// with support for actions on the verticalBlockActions. Use the
    /// blockStyle param for a GUIStyle applied to the GUILayout.BeginVertical.
    /// </summary>
    public static System.Action<UnityEngine.GUIStyle, System.Action> Vertical = delegate(UnityEngine.GUIStyle blockStyle, System.Action verticalBlockActions)
    {
        // A null style takes the unstyled overload, so callers can pass null to get the default
        // vertical group.
        if (null == blockStyle)
        {
            UnityEngine.GUILayout.BeginVertical();
        }
        else
        {
            UnityEngine.GUILayout.BeginVertical(blockStyle);
        }
        verticalBlockActions();
        UnityEngine.GUILayout.EndVertical();
    };

}
