// Stand-in for NGUI (UIInput): a text field with validation (including the game's regexValue), selection by
// touch, typing from Input.inputString while selected, onChange and onSubmit.
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using UnityEngine;

/// <summary>
/// Keeps the field's text in _Value. Text set from code, and each printable character typed, passes
/// through Validate, so the validation mode, onValidate, regexValue and characterLimit apply to
/// both. Selection is driven by OnSelect, which sets the static selection that Update checks each
/// frame; isSelected only asks UICamera to select or deselect the object. Run guards onChange and
/// onSubmit with the static current, so delegates fired while another field's delegates are running
/// are skipped.
/// </summary>
public class UIInput : MonoBehaviour
{
    public enum InputType
    {
        Standard,
        AutoCorrect,
        Password,
    }

    public enum Validation
    {
        None,
        Integer,
        Float,
        Alphanumeric,
        Username,
        Name,
    }

    public delegate char OnValidate(string text, int charIndex, char addedChar);

    /// <summary>
    /// The field whose onChange or onSubmit delegates are running.
    /// </summary>
    public static UIInput current;

    /// <summary>
    /// The field that has the keyboard.
    /// </summary>
    public static UIInput selection;

    public UILabel label;
    public InputType inputType = InputType.Standard;
    public Validation validation = Validation.None;
    public int characterLimit = 0;

    /// <summary>
    /// The game's extra rule: when set, only characters matching this regular expression are kept.
    /// </summary>
    public string regexValue;

    public List<EventDelegate> onSubmit = new List<EventDelegate>();
    public List<EventDelegate> onChange = new List<EventDelegate>();
    [NonSerialized] public OnValidate onValidate;

    [SerializeField] string _DefaultText = "";
    [SerializeField] string _Value = "";

    [NonSerialized] int _Cursor;
    [NonSerialized] int _SelectionStart;
    [NonSerialized] int _SelectionEnd;

    public string defaultText
    {
        get { return _DefaultText; }
        set
        {
            _DefaultText = value ?? "";
            UpdateLabel();
        }
    }

    /// <summary>
    /// The text. Setting it validates it, moves the cursor to its end and runs onChange when it
    /// changed.
    /// </summary>
    public string value
    {
        get { return _Value; }
        set { Set(value, true); }
    }

    [Obsolete("Use UIInput.value instead")]
    public string text
    {
        get { return value; }
        set { this.value = value; }
    }

    public bool isSelected
    {
        get { return selection == this; }
        set
        {
            if (value)
            {
                if (selection != this)
                {
                    UICamera.selectedObject = gameObject;
                }
            }
            else if (selection == this)
            {
                UICamera.selectedObject = null;
            }
        }
    }

    public int cursorPosition
    {
        get { return isSelected ? _Cursor : _Value.Length; }
        set
        {
            _Cursor = Mathf.Clamp(value, 0, _Value.Length);
            _SelectionStart = _SelectionEnd = _Cursor;
        }
    }

    public int selectionStart
    {
        get { return isSelected ? _SelectionStart : _Value.Length; }
        set { _SelectionStart = Mathf.Clamp(value, 0, _Value.Length); }
    }

    public int selectionEnd
    {
        get { return isSelected ? _SelectionEnd : _Value.Length; }
        set { _SelectionEnd = Mathf.Clamp(value, 0, _Value.Length); }
    }

    public void Set(string text, bool notify)
    {
        string v = Validate(text ?? "");
        if (v == _Value)
        {
            UpdateLabel();
            return;
        }
        _Value = v;
        _Cursor = _SelectionStart = _SelectionEnd = v.Length;
        UpdateLabel();
        if (notify)
        {
            Run(onChange);
        }
    }

    /// <summary>
    /// The text as the field accepts it: characters the validation, onValidate or regexValue reject
    /// are dropped, and it is cut to characterLimit.
    /// </summary>
    public string Validate(string val)
    {
        if (string.IsNullOrEmpty(val))
        {
            return "";
        }
        StringBuilder sb = new StringBuilder(val.Length);
        Regex regex = string.IsNullOrEmpty(regexValue) ? null : new Regex(regexValue);
        foreach (char ch in val)
        {
            char c = ch;
            if (onValidate != null)
            {
                c = onValidate(sb.ToString(), sb.Length, c);
            }
            else if (validation != Validation.None)
            {
                c = ValidateChar(sb.ToString(), sb.Length, c);
            }
            if (c == 0)
            {
                continue;
            }
            if (regex != null && !regex.IsMatch(c.ToString()))
            {
                continue;
            }
            sb.Append(c);
            if (characterLimit > 0 && sb.Length >= characterLimit)
            {
                break;
            }
        }
        return sb.ToString();
    }

    char ValidateChar(string text, int pos, char ch)
    {
        switch (validation)
        {
            case Validation.Integer:
                if (ch >= '0' && ch <= '9')
                {
                    return ch;
                }
                if (ch == '-' && pos == 0 && !text.Contains("-"))
                {
                    return ch;
                }
                return (char)0;
            case Validation.Float:
                if (ch >= '0' && ch <= '9')
                {
                    return ch;
                }
                if (ch == '-' && pos == 0 && !text.Contains("-"))
                {
                    return ch;
                }
                if (ch == '.' && !text.Contains("."))
                {
                    return ch;
                }
                return (char)0;
            case Validation.Alphanumeric:
                return char.IsLetterOrDigit(ch) && ch < 128 ? ch : (char)0;
            case Validation.Username:
                if (char.IsLetterOrDigit(ch) && ch < 128)
                {
                    return char.ToLowerInvariant(ch);
                }
                return (ch == '_' || ch == '-' || ch == '.' || ch == '@') ? ch : (char)0;
            case Validation.Name:
                if (char.IsLetter(ch))
                {
                    bool wordStart = pos == 0 || text[pos - 1] == ' ';
                    return wordStart ? char.ToUpperInvariant(ch) : char.ToLowerInvariant(ch);
                }
                if (ch == ' ')
                {
                    return (pos > 0 && text[pos - 1] != ' ') ? ch : (char)0;
                }
                return ch == '\'' || ch == '-' ? ch : (char)0;
        }
        return ch;
    }

    /// <summary>
    /// Shows the text on the label: the default text when empty, stars for a password.
    /// </summary>
    public void UpdateLabel()
    {
        if (label == null)
        {
            return;
        }
        if (string.IsNullOrEmpty(_Value))
        {
            label.text = isSelected ? "" : _DefaultText;
        }
        else if (inputType == InputType.Password)
        {
            label.text = new string('*', _Value.Length);
        }
        else
        {
            label.text = _Value;
        }
    }

    public void Submit()
    {
        Run(onSubmit);
    }

    /// <summary>
    /// Runs the delegates with current set to this field (not while another field's are running).
    /// </summary>
    void Run(List<EventDelegate> list)
    {
        if (current != null)
        {
            return;
        }
        current = this;
        try
        {
            EventDelegate.Execute(list);
        }
        finally
        {
            current = null;
        }
    }

    protected virtual void OnSelect(bool isSelected)
    {
        if (isSelected)
        {
            selection = this;
            _Cursor = _SelectionStart = _SelectionEnd = _Value.Length;
        }
        else if (selection == this)
        {
            selection = null;
        }
        UpdateLabel();
    }

    /// <summary>
    /// While selected, the characters typed this frame (Input.inputString) are inserted at the cursor:
    /// backspace deletes, Enter submits (a new line only when the label takes several lines and Shift
    /// is held).
    /// </summary>
    protected virtual void Update()
    {
        // NGUI's UIInput also moves the caret with the arrow keys, handles Delete, copy and paste,
        // and opens the on-screen keyboard on mobile. This stub reads only Input.inputString, so
        // the cursor moves only by typing, by backspace or through cursorPosition.
        if (selection != this)
        {
            return;
        }
        string typed = Input.inputString;
        if (string.IsNullOrEmpty(typed))
        {
            return;
        }
        string before = _Value;
        StringBuilder sb = new StringBuilder(_Value);
        int start = Mathf.Min(_SelectionStart, _SelectionEnd);
        int end = Mathf.Max(_SelectionStart, _SelectionEnd);
        if (end > start)
        {
            sb.Remove(start, end - start);
            _Cursor = start;
        }
        _Cursor = Mathf.Clamp(_Cursor, 0, sb.Length);
        bool submit = false;
        foreach (char c in typed)
        {
            if (c == '\b')
            {
                if (_Cursor > 0)
                {
                    sb.Remove(--_Cursor, 1);
                }
            }
            else if (c == '\n' || c == '\r')
            {
                bool multi = label != null && label.multiLine && (Input.GetKey(KeyCode.LeftShift) || Input.GetKey(KeyCode.RightShift));
                if (multi)
                {
                    sb.Insert(_Cursor++, '\n');
                }
                else
                {
                    submit = true;
                }
            }
            else if (c >= ' ')
            {
                if (characterLimit > 0 && sb.Length >= characterLimit)
                {
                    continue;
                }
                string head = sb.ToString(0, _Cursor);
                string accepted = Validate(head + c);
                if (accepted.Length > head.Length)
                {
                    sb.Insert(_Cursor, accepted[accepted.Length - 1]);
                    ++_Cursor;
                }
            }
        }
        _Value = sb.ToString();
        _SelectionStart = _SelectionEnd = _Cursor;
        UpdateLabel();
        if (_Value != before)
        {
            Run(onChange);
        }
        if (submit)
        {
            Submit();
        }
    }

    protected virtual void Start()
    {
        UpdateLabel();
    }

    protected virtual void OnDisable()
    {
        if (selection == this)
        {
            UICamera.selectedObject = null;
        }
    }
}
