using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Jalranix.ZALRERIO.Localization;

namespace JalranixLocalisation
{
  /// <summary>
  /// The add-in's texts by key, from the string table of the current UI culture (English when
  /// the culture has none). A key without text comes back as itself.
  /// </summary>
  public static class Localisation
  {
    public static string Localise(string key)
    {
      string text;
      return key != null && Strings.TryGet(CultureInfo.CurrentUICulture, key, out text) ? text : key;
    }

    /// <summary>The text of key with the texts of the argument keys put in its {0}, {1}, ….</summary>
    public static string Localise(string key, params string[] argumentKeys)
    {
      return LocaliseFormat(key, argumentKeys.Select(k => (object)Localise(k)).ToArray());
    }

    public static string LocaliseFormat(string key, params object[] args)
    {
      return string.Format(CultureInfo.CurrentCulture, Localise(key), args);
    }

    /// <summary>
    /// Sets the text of the control and of every control in it that has a text under
    /// "&lt;form name&gt;.&lt;control name&gt;"; a control with a LabelText (a labelled field)
    /// gets it as its label's caption.
    /// </summary>
    public static void Localise(Control control)
    {
      localise(control.Name, control);
    }

    static void localise(string prefix, Control control)
    {
      string key = prefix + "." + control.Name;
      string text = Localise(key);
      if (text != key)
      {
        var labelText = control.GetType().GetProperty("LabelText");
        if (labelText != null)
          labelText.SetValue(control, text);
        else
          control.Text = text;
      }
      foreach (Control child in control.Controls)
        localise(prefix, child);
    }
  }

  /// <summary>
  /// List items of an enum for combo boxes: each shows the localised name of its value.
  /// </summary>
  public static class ListItemHelper<T> where T : struct
  {
    public sealed class Item
    {
      internal Item(T value)
      {
        Value = value;
      }

      public T Value { get; }

      public override string ToString()
      {
        return Localisation.Localise(typeof(T).Name + "." + Value);
      }
    }

    public static Item getItem(T value)
    {
      return new Item(value);
    }

    /// <summary>The value of an item; the enum's default for anything else.</summary>
    public static T getValue(object item)
    {
      var listItem = item as Item;
      return listItem == null ? default(T) : listItem.Value;
    }

    public static void setItems(ref ComboBox comboBox)
    {
      comboBox.Items.Clear();
      comboBox.Items.AddRange(Enum.GetValues(typeof(T)).Cast<T>().Select(v => (object)getItem(v)).ToArray());
    }
  }
}

namespace Jalranix.ZALRERIO.ComboEnumeration
{
  using JalranixLocalisation;

  /// <summary>Combo boxes listing the values of an enum.</summary>
  public static class ComboEnumerationExtensions
  {
    public static void setItems<T>(this ComboBox comboBox) where T : struct
    {
      ListItemHelper<T>.setItems(ref comboBox);
    }

    public static T getValue<T>(this object item) where T : struct
    {
      return ListItemHelper<T>.getValue(item);
    }
  }
}
