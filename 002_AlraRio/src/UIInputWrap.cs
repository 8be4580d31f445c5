/// <summary>
/// Static functions exposed to Lua that read and write an input field's text, placeholder,
/// selection, cursor and validation settings, and attach Lua callbacks to it. Every method first
/// resolves the field from a window handle and a control handle with GameWindow.GetWindowControl.
/// When no field is found, setters return without change and getters return a fallback:
/// string.Empty for text, false for selection, -1 for positions, and null for the stripped value.
/// AddOnSubmit and AddOnChange wrap a Lua function in a closure that passes the field's text, and
/// nothing here removes those closures again.
/// </summary>
[CustomLuaClass]
public class UIInputWrap : UIControlWrap
{

    public static void SetDefaultText(int wndHandle, int ctrlHandle, string value)
    {
        var comp = GameWindow.GetWindowControl<UIInput>(wndHandle, ctrlHandle);
        if (comp == null)
            return;
        comp.defaultText = value;
    }

    public static string GetDefaultText(int wndHandle, int ctrlHandle)
    {
        var comp = GameWindow.GetWindowControl<UIInput>(wndHandle, ctrlHandle);
        if (comp == null)
            return string.Empty;
        return comp.defaultText;
    }

    public static void SetValue(int wndHandle, int ctrlHandle, string value)
    {
        var comp = GameWindow.GetWindowControl<UIInput>(wndHandle, ctrlHandle);
        if (comp == null)
            return;
        comp.value = value;
    }


    public static string GetValue(int wndHandle, int ctrlHandle)
    {
        var comp = GameWindow.GetWindowControl<UIInput>(wndHandle, ctrlHandle);
        if (comp == null)
            return string.Empty;
        return comp.value;
    }

    public static void SetSelected(int wndHandle, int ctrlHandle, bool isSelected)
    {
        var comp = GameWindow.GetWindowControl<UIInput>(wndHandle, ctrlHandle);
        if (comp == null)
            return;
        comp.isSelected = isSelected;   
    }

    public static bool IsSelected(int wndHandle, int ctrlHandle)
    {
        var comp = GameWindow.GetWindowControl<UIInput>(wndHandle, ctrlHandle);
        if (comp == null)
            return false;
        return comp.isSelected;
    }

    public static void SetCursorPosition(int wndHandle, int ctrlHandle, int posistion)
    {
        var comp = GameWindow.GetWindowControl<UIInput>(wndHandle, ctrlHandle);
        if (comp == null)
            return;
        comp.cursorPosition = posistion;
    }

    public static int GetCursorPosition(int wndHandle, int ctrlHandle)
    {
        var comp = GameWindow.GetWindowControl<UIInput>(wndHandle, ctrlHandle);
        // In this method -1 is returned only when no field is found.
        if (comp == null)
            return -1;
        return comp.cursorPosition;
    }

    public static void SetSelectionStart(int wndHandle, int ctrlHandle, int value)
    {
        var comp = GameWindow.GetWindowControl<UIInput>(wndHandle, ctrlHandle);
        if (comp == null)
            return;
        comp.selectionStart = value;
    }

    public static int GetSelectionStart(int wndHandle, int ctrlHandle)
    {
        var comp = GameWindow.GetWindowControl<UIInput>(wndHandle, ctrlHandle);
        if (comp == null)
            return -1;
        return comp.selectionStart;
    }

    public static void SetSelectionEnd(int wndHandle, int ctrlHandle, int value)
    {
        var comp = GameWindow.GetWindowControl<UIInput>(wndHandle, ctrlHandle);
        if (comp == null)
            return;
        comp.selectionEnd = value;
    }

    public static int GetSelectionEnd(int wndHandle, int ctrlHandle)
    {
        var comp = GameWindow.GetWindowControl<UIInput>(wndHandle, ctrlHandle);
        if (comp == null)
            return -1;
        return comp.selectionEnd;
    }

    public static string Validate(int wndHandle, int ctrlHandle, string value)
    {
        var comp = GameWindow.GetWindowControl<UIInput>(wndHandle, ctrlHandle);
        // The field's own validation rules are applied to the passed string and the result is
        // returned; this method does not store it in value.
        if (comp == null)
            return string.Empty;
        return comp.Validate(value);
    }

    public static void UpdateLabel(int wndHandle, int ctrlHandle)
    {
        var comp = GameWindow.GetWindowControl<UIInput>(wndHandle, ctrlHandle);
        if (comp == null)
            return;
        comp.UpdateLabel();
    }

    public static void AddOnSubmit(int wndHandle, int ctrlHandle, SLua.LuaFunction func)
    {
        var ctrl = GameWindow.GetWindowControl<UIInput>(wndHandle, ctrlHandle);
        if (ctrl == null)
        {
            return;
        }
        // The closure reads ctrl.value when the submit fires, so Lua receives the text at that
        // moment, not at the time of registration; each call adds one more closure.
        EventDelegate.Add(ctrl.onSubmit, () =>
        {
            func.call(ctrl.value);
        });
    }

    public static void AddOnChange(int wndHandle, int ctrlHandle, SLua.LuaFunction func)
    {
        var ctrl = GameWindow.GetWindowControl<UIInput>(wndHandle, ctrlHandle);
        if (ctrl == null)
        {
            return;
        }
        // Same shape as AddOnSubmit: the current text is read when the change event fires, and
        // repeated calls add further closures.
        EventDelegate.Add(ctrl.onChange, () => 
        {
            func.call(ctrl.value);
        });      
    }

    public static void SetInputType(int wndHandle, int ctrlHandle, UIInput.InputType type)
    {
        var comp = GameWindow.GetWindowControl<UIInput>(wndHandle, ctrlHandle);
        if (comp == null)
            return;
        comp.inputType = type;
    }

    public static void SetValidation(int wndHandle, int ctrlHandle, UIInput.Validation validation)
    {
        var comp = GameWindow.GetWindowControl<UIInput>(wndHandle, ctrlHandle);
        if (comp == null)
            return;
        comp.validation = validation;
    }


    public static void SetCharacterLimit(int wndHandle, int ctrlHandle, int limit)
    {
        var comp = GameWindow.GetWindowControl<UIInput>(wndHandle, ctrlHandle);
        if (comp == null)
            return;
        comp.characterLimit = limit;
    }

    public static void SetRegexValue(int wndHandle, int ctrlHandle, string regex)
    {
        var comp = GameWindow.GetWindowControl<UIInput>(wndHandle, ctrlHandle);
        if (comp == null)
            return;
        comp.regexValue = regex;
    }

    public static string GetStripValue(int wndHandle, int ctrlHandle)
    {
        var comp = GameWindow.GetWindowControl<UIInput>(wndHandle, ctrlHandle);
        // Returns null here, unlike GetValue, which returns string.Empty for a missing field.
        if (comp == null)
            return null;
        // NGUIText.StripSymbols removes NGUI markup such as colour tags from the text before it is
        // returned.
        var v = NGUIText.StripSymbols(comp.value);
        return v;   
    }

    /// <summary>
    /// Needs no control and only passes the string through NGUIText.StripSymbols, so Lua can strip
    /// markup from any text.
    /// </summary>
    public static string StripSymbols(string input)
    {
        return NGUIText.StripSymbols(input);
    }

}
