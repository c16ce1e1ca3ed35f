using PrideZa.Diagnostics;
using System;
using System.Windows;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Interop;

namespace SyneLin.Controls.Tools
{
	/// <summary>
	/// <see cref="DecimalReplacer"/> replace keyboard decimal button with decimal separator character.
	/// To use: Call <see cref="Init(Char)"/> once in your application.
	/// Then set the <see cref="EnableReplaceDecimalProperty" /> on the text box element to <c>true</c>.
	/// </summary>
	public class DecimalReplacer
	{
		/// <summary>
		/// Logger shared by every use of the replacer; the only message written is the separator
		/// passed to Init.
		/// </summary>
		static IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("common.decimalreplacer", LoggerCreationOptions.Default);

		/// <summary>
		/// Defaults to true and inherits down the element tree, so every text box is covered once
		/// Init has run unless it or an ancestor sets the property to false.
		/// </summary>
		public static readonly DependencyProperty EnableReplaceDecimalProperty =
			DependencyProperty.RegisterAttached("EnableReplaceDecimal", typeof(bool), typeof(UIElement), new FrameworkPropertyMetadata(true, FrameworkPropertyMetadataOptions.Inherits, null, null));

		/// <summary>
		/// Held as nint so it can be placed straight into the wParam of the synthesized WM_CHAR
		/// message.
		/// </summary>
		static nint _decimalSeparator;

		public static char DecimalSeparator
		{
			get => (char)_decimalSeparator;
			set => _decimalSeparator = value;
		}


		static bool _initialized;

		// Current cultural settings allow '.' (period) or ',' (commas) as separators
		public static void Init(char decimalSeparator)
		{
			ideaLogger.LogDebug("Initializing the DecimalReplacer with decimal separator '{Value}'", decimalSeparator);
			// The message filter is static and hooked once; a second Init would add a second
			// handler and each keypad press would then be sent twice.
			if (_initialized)
			{
				throw new InvalidOperationException("DecimalReplacer must not be initialized more than once.");
			}
			_initialized = true;

			// Create and store the unicode value for the decimal key
			DecimalSeparator = decimalSeparator;

			// Attach this object to listen for global keyboard events
			ComponentDispatcher.ThreadFilterMessage += ComponentDispatcher_ThreadFilterMessage;
		}

		public static void EnableReplaceDecimal(UIElement element)
		{
			SetEnableReplaceDecimal(element, true);
		}

		public static void SetEnableReplaceDecimal(UIElement element, bool value)
		{
			element.SetValue(EnableReplaceDecimalProperty, value);
		}
		public static bool GetEnableReplaceDecimal(UIElement element)
		{
			return (bool)element.GetValue(EnableReplaceDecimalProperty);
		}

		enum WindowMessage
		{
			WM_KEYDOWN = 0x0100,
			WM_CHAR = 0x0102
		}

		enum VirtualKey
		{
			VK_DECIMAL = 0x6E
		}

		private static void ComponentDispatcher_ThreadFilterMessage(ref System.Windows.Interop.MSG msg, ref bool handled)
		{
			// Only WM_KEYDOWN is rewritten; the WM_CHAR that Windows produces for the keypad key
			// is not seen here once the key-down is marked handled.
			if ((WindowMessage)msg.message != WindowMessage.WM_KEYDOWN)
			{
				return;
			}

			// Only the numeric keypad decimal key (VK_DECIMAL) is replaced; the main keyboard
			// period and comma keys pass through unchanged.
			if ((VirtualKey)msg.wParam != VirtualKey.VK_DECIMAL)
			{
				return;
			}

			// Rewriting happens only when keyboard focus is in a TextBoxBase, so grids and other
			// controls receive the original key.
			if (!(Keyboard.FocusedElement is TextBoxBase focusedTextBox))
			{
				return;
			}

			if (!GetEnableReplaceDecimal(focusedTextBox))
			{
				return;
			}

			// Set the flag that the message is handled
			handled = true;

			// Create the new message object (MSG struct)
			MSG newMsg = new()
			{
				hwnd = msg.hwnd,
				lParam = msg.lParam,
				message = (int)WindowMessage.WM_CHAR,
				pt_x = msg.pt_x,
				pt_y = msg.pt_y,
				time = msg.time,
				wParam = _decimalSeparator
			};

			// Raise the (no longer) internal message
			ComponentDispatcher.RaiseThreadMessage(ref newMsg);
		}
	}
}
