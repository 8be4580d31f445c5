/*
 * Types a label's text out one text element at a time, revealing bracketed tags in a single step.
 * Initialize fetches the label and the CallBackPerInterval, wraps the message and splits it into
 * elements. It then hands moveNextChar to the CallBackPerInterval as its callback; each call
 * raises the shown count and refreshes through UpdateLabel. showAll jumps to the end, and
 * ClearText stops the timer and blanks the text. UpdateLabel fires onStart once, onUpdate on every
 * refresh and onComplete at the end. Empty text fires all three at once.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Globalization;
using GameKit;

[RequireComponent(typeof(UILabel))]
public class CaptionLabelFunction: MonoBehaviour {
	UILabel label;
	CallBackPerInterval callbackPerInterval;
	string text;
	Action onStart;
	Action<string> onUpdate;
	Action onComplete;

	int subStringLength = 0; //何文字表示するかを示す
	StringInfo stringInfo;
	/// <summary>
	/// One entry per text element, so indexes line up with subStringLength and textLength, which
	/// both count text elements rather than chars.
	/// </summary>
	private List<string> charList;
	private int textLength;

	//======================================
	public void ClearText () {
		if (callbackPerInterval != null && label != null) {
			subStringLength = 0;
			text = string.Empty;
			label.text = string.Empty;
			stringInfo = null;
			textLength = 0;
			callbackPerInterval.Doing = false;
		}
	}

	public void Initialize (string msg, 
						System.Action onStart, System.Action<string> onUpdate, System.Action onComplete,
						float interval = 0.1f) {
		label = ComponentUtil.GetComponent<UILabel>(gameObject);
		// The label has to be fetched first, because WrappedText calls label.Wrap.
		text = WrappedText(msg);
		this.onStart = onStart;
		this.onUpdate = onUpdate;
		this.onComplete = onComplete;
		subStringLength = 0;
		stringInfo = new StringInfo(text);
		textLength = stringInfo.LengthInTextElements;

		//文字送り演出
		callbackPerInterval = ComponentUtil.GetComponent<CallBackPerInterval>(gameObject);
		callbackPerInterval.Callback = moveNextChar;
		callbackPerInterval.Doing = true;
		callbackPerInterval.Interval = interval;

		if (charList == null) {
			charList = new List<string>();
		} else {
			charList.Clear();
		}
		
		TextElementEnumerator enumerator = StringInfo.GetTextElementEnumerator( text );
		while ( enumerator.MoveNext() ) {
			charList.Add( enumerator.GetTextElement() );
		}

		UpdateLabel();
	}

	private void moveNextChar () {
		subStringLength++;
		UpdateLabel();
	}

	public void showAll() {
		if (!string.IsNullOrEmpty(text)) {
			subStringLength = textLength;
		}
		UpdateLabel();
	}

	private void UpdateLabel() {
		if (!string.IsNullOrEmpty(text)) {
			if (subStringLength >= textLength) {
				subStringLength = textLength;
			}

			if (subStringLength <= textLength) {
				// [XXXXXX] という表記はスキップし、XXXXXX部分は見せない処理を入れる
				while (IsSymbol(ref subStringLength)) {
					
				}

				// Tags appear whole. For "ab[x]c" at count 2, IsSymbol moves the count to 5, so
				// "ab[x]" shows in one tick. A tag that ends the text completes it here.
				if (subStringLength >= textLength) {
					label.text = text;
					OnEndChar();
				} else {

					label.text = stringInfo.SubstringByTextElements (0, subStringLength);
					// OnFirstChar clears onStart after calling it, so it runs only once.
					if (subStringLength == 1) {
						OnFirstChar();
					}
				}

				OnAnyChar();
			}
		} else {
			label.text = string.Empty;
			OnFirstChar();
			OnAnyChar();
			OnEndChar();
		}
	}

	// 1文字目の処理
	private void OnFirstChar() {
		if (onStart != null) {
			onStart();
			onStart = null;
		}
	}

	// 文字が更新された時の処理
	private void OnAnyChar() {
		if (onUpdate != null) {
			onUpdate(label.text);
		}
	}

	// 最後の文字の処理
	private void OnEndChar() {
		callbackPerInterval.Doing = false;

		// Reaching the end without the count ever being 1, as with showAll or a text that starts
		// with a tag, still fires onStart before onComplete.
		if (onStart != null) {
			OnFirstChar();
		}

		if (onComplete != null) {
			onComplete.Invoke();
		}
	}

	// 文字送り終わってる場合は false
	public bool IsCaptioning() {
		var ret = false;
		if (!string.IsNullOrEmpty(text) && subStringLength < textLength) {
			ret = true;
		}

		return ret;
	}
	
	//１行に収まらないメッセージはラップする
	string WrappedText(string text) {
		string wrap = string.Empty;
		
		if (!label.Wrap(text, out wrap)) {
			wrap = text;
		}
		
		if (wrap.Equals(text)) {
			return text;
		}
		
		var lines = wrap.Split('\n');
		
		var msg = lines[0]; //１行すでに入っているはず
		for (var index = 1; index < lines.Length; index++) {
			var line = lines[index];
			msg += "\n";
			msg += line;
		}
		
		return msg;
	}

	/// <summary>
	/// Needs at least 3 elements from index. When a "[" sits at index and a "]" lies within 10
	/// elements, it moves index just past the "]" and returns true.
	/// </summary>
	private bool IsSymbol(ref int index) {
		if (index + 3 > textLength) {
			return false;
		}

		if (charList[index] != "[") {
			return false;
		}
		
		var end = index + 10; //10はシンボル文字の上限保険
		for (var i = index; i < textLength && i < end; i++) {
			var tmpStr = charList[i];
			if (tmpStr == "]") {
				index = i + 1;
				return true;
			}
		}

		return false;
	}
}
