/*
 * Formatting helpers for a WinForms RichTextBox, a form-scaling routine and an RTF-to-HTML
 * converter. ToggleBold, ToggleBullet and InsertTab act on the current selection. AddMenuItems
 * wires them, together with copy and paste, into a context menu that it attaches to the box.
 * ResizeControls scales controls from a saved list of positions, sizes and fonts, using the ratio
 * of the form's current size to the size stored in the list's first entry, and hands RichTextBox
 * controls to ChangeFontSize so their per-character formatting is kept. RtfRegexFormatter.Convert
 * runs a fixed chain of string and regex replacements: header cut, HTML escaping and tag
 * substitution, then FinalCleanup, which also unwraps hyperlink blocks.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Collections.Generic;

namespace DaltaBex
{
  /// <summary>
  /// Holds only static members and keeps no state of its own, so each call works solely on the
  /// controls passed in.
  /// </summary>
  public class Rtf

  {


    public static void ToggleBold(RichTextBox richTextBox)
    {
      // SelectionFont is null when the selection spans more than one font, so a mixed selection is
      // left unchanged.
      if (richTextBox.SelectionFont == null) return;

      Font currentFont = richTextBox.SelectionFont;
      // The new font carries only Bold or Regular, so any italic or underline on the selection is
      // replaced along with the bold state; the test reads Bold alone.
      FontStyle newStyle = currentFont.Bold ? FontStyle.Regular : FontStyle.Bold;
      richTextBox.SelectionFont = new Font(currentFont.FontFamily, currentFont.Size, newStyle);
    }

    public static void ToggleBullet(RichTextBox richTextBox)
    {
      // Indent follows the toggled state: 20 when bullets turn on, and 0 when they turn off, which
      // also clears any indent the paragraph had before.
      richTextBox.SelectionBullet = !richTextBox.SelectionBullet;
      if (richTextBox.SelectionBullet)
        richTextBox.SelectionIndent = 20;
      else
        richTextBox.SelectionIndent = 0;
    }

    public static void InsertTab(RichTextBox richTextBox)
    {
      // Assigning SelectedText replaces a non-empty selection with the tab, or inserts it at the
      // caret when nothing is selected.
      richTextBox.SelectedText = "\t";
    }

    /// <summary>
    /// Builds a fresh menu on every call and assigns it to ContextMenuStrip, replacing any menu the
    /// box already had; the labels come from Pub.lll entries by key. Items appear as Copy, Paste, a
    /// separator, then Bold, Bullet and Tab.
    /// </summary>
    public static void AddMenuItems(RichTextBox richTextBox)
    {
      //Add context menu to RTB
      ContextMenuStrip rtbContextMenu = new ContextMenuStrip();
      // One variable is reused for the last three items; each handler captures only richTextBox,
      // so reassigning it does not affect handlers already attached.
      ToolStripMenuItem item;
      ToolStripMenuItem copyItem = new ToolStripMenuItem(Pub.lll["rtf_copy"].ToString());
      copyItem.Click += delegate (Object sender, EventArgs e) {
        richTextBox.Copy();
      };
      rtbContextMenu.Items.Add(copyItem);
      ToolStripMenuItem pasteItem = new ToolStripMenuItem(Pub.lll["rtf_paste"].ToString());
      pasteItem.Click += delegate (Object sender, EventArgs e) {
        richTextBox.Paste();
      };
      rtbContextMenu.Items.Add(pasteItem);
      // Enabled states are recomputed each time the menu opens: Copy needs a non-empty selection
      // and Paste needs text on the clipboard, so a clipboard holding only an image leaves Paste
      // disabled.
      rtbContextMenu.Opening += delegate (System.Object sender, System.ComponentModel.CancelEventArgs e) {
        copyItem.Enabled = richTextBox.SelectionLength > 0;
        pasteItem.Enabled = Clipboard.ContainsText();
      };
      rtbContextMenu.Items.Add(new ToolStripSeparator());
      item = new ToolStripMenuItem(Pub.lll["rtf_bold"].ToString());
      item.Click += delegate (Object sender, EventArgs e) {
        Rtf.ToggleBold(richTextBox);
      };
      rtbContextMenu.Items.Add(item);
      item = new ToolStripMenuItem(Pub.lll["rtf_bullet"].ToString());
      item.Click += delegate (Object sender, EventArgs e) {
        Rtf.ToggleBullet(richTextBox);
      };
      rtbContextMenu.Items.Add(item);
      item = new ToolStripMenuItem(Pub.lll["rtf_tab"].ToString());
      item.Click += delegate (Object sender, EventArgs e) {
        Rtf.InsertTab(richTextBox);
      };
      rtbContextMenu.Items.Add(item);
      richTextBox.ContextMenuStrip = rtbContextMenu;
    }

    /// <summary>
    /// Applies newSize to the whole text one character at a time, because SelectionFont over a
    /// mixed range is null and a single assignment would lose each run's family and style. For text
    /// "ab" it selects (0,1) and then (1,1), rebuilding each font with newSize. Afterwards the
    /// selection is the last character and HideSelection stays true.
    /// </summary>
    public static void ChangeFontSize(RichTextBox rtb, float newSize)
    {
      rtb.Focus();
      rtb.SelectAll();
      int selectionStart = rtb.SelectionStart;
      int selectionLength = rtb.SelectionLength;

      rtb.HideSelection = true;

      for (int i = 0; i < selectionLength; i++)
      {
        rtb.Select(selectionStart + i, 1);
        // A null SelectionFont falls back to the control's base Font, so the character still gets
        // a font of the new size.
        Font currentFont = rtb.SelectionFont ?? rtb.Font;
        rtb.SelectionFont = new Font(currentFont.FontFamily, newSize, currentFont.Style);
      }
    }
    /// <summary>
    /// controlList[0].size is read as the form's design size; every entry, the first included, is
    /// also matched against controls by Name and supplies pos, size and font. Matching covers the
    /// form's direct children and four levels below them, and anything deeper keeps its layout. An
    /// empty list returns before any change.
    /// </summary>
    public static void ResizeControls(Form f, List<_control> controlList)
    {
      if (controlList.Count == 0)
        return;
      Pub.ConsoleWriteLine("****** ResizeControls ******", true);
      Pub.ConsoleWriteLine("Form : " + f.Name.ToString() + " - " + f.GetType().ToString() + " - " + f.Location.ToString() + " - " + f.Size.ToString(), true);

      float scrnWidthCurrent = f.Size.Width;
      float scrnHeightCurrent = f.Size.Height;
      float scrnWidth = controlList[0].size.Width;
      float scrnHeight = controlList[0].size.Height;

      Pub.ConsoleWriteLine("Original form size: " + scrnWidth.ToString() + " x " + scrnHeight.ToString(), true);
      Pub.ConsoleWriteLine("Current form size: " + scrnWidthCurrent.ToString() + " x " + scrnHeightCurrent.ToString(), true);


      // A form taller than the primary screen is shrunk to its MinimumSize, and the ratios below
      // are then taken from that size.
      if (Screen.PrimaryScreen.Bounds.Height < scrnHeightCurrent)
      {
        f.Size = f.MinimumSize;
        scrnWidthCurrent = f.Size.Width;
        scrnHeightCurrent = f.Size.Height;
      }

      // Width and height scale separately. A list size of 800x600 and a form of 1200x900 give 1.5
      // and 1.5, so a control at (10,20) sized 100x30 moves to (15,30) and becomes 150x45. Fonts
      // follow the height ratio only.
      float scrnWidthProp = scrnWidthCurrent / scrnWidth;
      float scrnHeightProp = scrnHeightCurrent / scrnHeight;

      foreach (Control c in f.Controls)
      {
        // Every entry is compared, so when two entries share a name both are applied and the later
        // one wins.
        foreach (_control tmp in controlList)
        {
          if (c.Name == tmp.name)
          {
            c.Location = new Point((int)(tmp.pos.X * scrnWidthProp), (int)(tmp.pos.Y * scrnHeightProp));
            c.Size = new System.Drawing.Size((int)(tmp.size.Width * scrnWidthProp), (int)(tmp.size.Height * scrnHeightProp));
            // The test uses the exact runtime type name, so a class derived from RichTextBox takes
            // the first branch, whose Font is built from name and size only. Sizes are truncated
            // to whole numbers in both branches: 9 × 1.5 = 13.5 gives 13.
            if (c.GetType().ToString() != "System.Windows.Forms.RichTextBox")
              c.Font = new System.Drawing.Font(tmp.font.Name, (int)(tmp.font.Size * scrnHeightProp));
            else
              ChangeFontSize((RichTextBox)c, (int)(tmp.font.Size * scrnHeightProp));
            Pub.ConsoleWriteLine("Control x : " + c.Name.ToString() + " - " + c.GetType().ToString() + " - " + c.Location.ToString() + " - " + c.Size.ToString(), true);
          }

        }
        // c1 to c4 reach four levels below the form's direct children, repeating the same
        // match-and-scale step at each level.
        foreach (Control c1 in c.Controls)
        {
          foreach (_control tmp in controlList)
          {
            if (c1.Name == tmp.name)
            {
              c1.Location = new Point((int)(tmp.pos.X * scrnWidthProp), (int)(tmp.pos.Y * scrnHeightProp));
              c1.Size = new System.Drawing.Size((int)(tmp.size.Width * scrnWidthProp), (int)(tmp.size.Height * scrnHeightProp));
              if (c1.GetType().ToString() != "System.Windows.Forms.RichTextBox")
                c1.Font = new System.Drawing.Font(tmp.font.Name, (int)(tmp.font.Size * scrnHeightProp));
              else
                ChangeFontSize((RichTextBox)c1, (int)(tmp.font.Size * scrnHeightProp));
              Pub.ConsoleWriteLine("Control y : " + c1.Name.ToString() + " - " + c1.GetType().ToString() + " - " + c1.Location.ToString() + " - " + c1.Size.ToString(), true);
            }

          }

          foreach (Control c2 in c1.Controls)
          {
            foreach (_control tmp in controlList)
            {
              if (c2.Name == tmp.name)
              {
                c2.Location = new Point((int)(tmp.pos.X * scrnWidthProp), (int)(tmp.pos.Y * scrnHeightProp));
                c2.Size = new System.Drawing.Size((int)(tmp.size.Width * scrnWidthProp), (int)(tmp.size.Height * scrnHeightProp));
                if (c2.GetType().ToString() != "System.Windows.Forms.RichTextBox")
                  c2.Font = new System.Drawing.Font(tmp.font.Name, (int)(tmp.font.Size * scrnHeightProp));
                else
                  ChangeFontSize((RichTextBox)c2, (int)(tmp.font.Size * scrnHeightProp));
                Pub.ConsoleWriteLine("Control z : " + c2.Name.ToString() + " - " + c2.GetType().ToString() + " - " + c2.Location.ToString() + " - " + c2.Size.ToString(), true);
              }
            }

            foreach (Control c3 in c2.Controls)
            {
              foreach (_control tmp in controlList)
              {
                if (c3.Name == tmp.name)
                {
                  c3.Location = new Point((int)(tmp.pos.X * scrnWidthProp), (int)(tmp.pos.Y * scrnHeightProp));
                  c3.Size = new System.Drawing.Size((int)(tmp.size.Width * scrnWidthProp), (int)(tmp.size.Height * scrnHeightProp));
                  if (c3.GetType().ToString() != "System.Windows.Forms.RichTextBox")
                    c3.Font = new System.Drawing.Font(tmp.font.Name, (int)(tmp.font.Size * scrnHeightProp));
                  else
                    ChangeFontSize((RichTextBox)c3, (int)(tmp.font.Size * scrnHeightProp));
                  Pub.ConsoleWriteLine("Control t : " + c3.Name.ToString() + " - " + c3.GetType().ToString() + " - " + c3.Location.ToString() + " - " + c3.Size.ToString(), true);
                }
              }

              // Deepest level scanned; the children of c4 are not visited.
              foreach (Control c4 in c3.Controls)
              {
                foreach (_control tmp in controlList)
                {
                  if (c4.Name == tmp.name)
                  {
                    c4.Location = new Point((int)(tmp.pos.X * scrnWidthProp), (int)(tmp.pos.Y * scrnHeightProp));
                    c4.Size = new System.Drawing.Size((int)(tmp.size.Width * scrnWidthProp), (int)(tmp.size.Height * scrnHeightProp));
                    if (c4.GetType().ToString() != "System.Windows.Forms.RichTextBox")
                      c4.Font = new System.Drawing.Font(tmp.font.Name, (int)(tmp.font.Size * scrnHeightProp));
                    else
                      ChangeFontSize((RichTextBox)c4, (int)(tmp.font.Size * scrnHeightProp));
                    Pub.ConsoleWriteLine("Control u : " + c4.Name.ToString() + " - " + c4.GetType().ToString() + " - " + c4.Location.ToString() + " - " + c4.Size.ToString(), true);
                  }
                }
              }
            }
          }

        }
      }
    }


    //This Class converts RTF content to HTML
    public static class RtfRegexFormatter
    {
      /// <summary>
      /// Only paragraphs, bold, bullets and tabs become HTML; every other control word is stripped
      /// in FinalCleanup, and each \'hh escape becomes its character. Null or whitespace input
      /// gives an empty string.
      /// </summary>
      public static string Convert(string rtf)
      {
        if (string.IsNullOrWhiteSpace(rtf))
          return string.Empty;

        // The header is cut first so plain text inside it, such as font names, does not survive
        // into the output.
        var converted = RemoveRtfHeader(rtf);
        // The note's own text is escaped before any HTML tag is put in.
        converted = converted.Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;");

        // \pard is removed before \par is replaced; in the reverse order the \par inside each
        // \pard would become <br> followed by a stray d.
        converted = Regex.Replace(converted, @"\\pard", "");
        converted = Regex.Replace(converted, @"\\par", "<br>");
        // Only bold-on followed by a space matches, so \b written directly before another control
        // word is left for FinalCleanup to strip, and no <b> is produced.
        converted = Regex.Replace(converted, @"\\b ", "<b>");
        converted = Regex.Replace(converted, @"\\b0", "</b>");
        // A bullet escape, its \tab and any whitespace after it become one <li>. This runs before
        // the generic \tab step can turn that tab into spaces. No closing </li> is emitted, and
        // only the uppercase B7 form matches.
        converted = Regex.Replace(converted, @"\\'B7\\tab\s*", "<li>");
        // Each remaining \tab becomes four non-breaking spaces.
        converted = converted.Replace(@"\tab", "&nbsp;&nbsp;&nbsp;&nbsp;");

        return FinalCleanup(converted);
      }

      /// <summary>
      /// Cuts at the first \par, a search that also matches \pard, when it is found past position
      /// 0. Otherwise it cuts just after the first closing brace, and failing that it returns the
      /// input whole; text starting with \par therefore takes the brace branch.
      /// </summary>
      private static string RemoveRtfHeader(string rtf)
      {
        // Remove the RTF header
        int startPos = rtf.IndexOf(@"\par");
        if (startPos > 0)
          return rtf.Substring(startPos);
        startPos = rtf.IndexOf(@"}");
        if (startPos > 0)
          return rtf.Substring(startPos + 1);
        return rtf;
      }


      /// <summary>
      /// Runs after Convert's substitutions, and the inserted &lt;b&gt;, &lt;br&gt; and &lt;li&gt;
      /// survive because the control-word pattern needs a backslash followed by letters. Hex
      /// escapes have an apostrophe after the backslash, so they outlast that first strip and are
      /// decoded below. Hyperlink unwrapping comes before brace removal because it locates blocks
      /// by runs of braces.
      /// </summary>
      private static string FinalCleanup(string text)
      {
        // Remove RTF tags
        text = Regex.Replace(text, @"\\[a-zA-Z]+-?\d*", "");
        // Replace tags starting with underscore
        text = text.Replace(@"\_", "-");
        // Remove tags starting with asterisk
        text = text.Replace(@"\*", "");
        // A bullet escape left without its \tab is dropped; every other \'hh escape becomes its
        // character.
        text = text.Replace(@"\'B7", "");
        // Each two-digit hex escape becomes the char with that code: \'41 is 0x41 = 65, giving
        // 'A'. The value is used as a UTF-16 code directly, not through a code page.
        text = Regex.Replace(text, @"\\'([0-9a-fA-F]{2})", m => ((char)System.Convert.ToInt32(m.Groups[1].Value, 16)).ToString());
        // Remove newline characters
        text = Regex.Replace(text, @"\r\n", "");
        // \r\n pairs are removed first so neither half of a pair is left behind; a lone \r is
        // kept. Line breaks in the output come only from <br>.
        text = Regex.Replace(text, @"\n", "");
        // Remove unwanted hyperlink information
        text = ReplaceHyperlinkBlocks_NoRegex(text);
        // Remove leftover RTF symbols
        text = text.Replace("{", "").Replace("}", "");

        // Trim removes whitespace left at either end, such as a space that followed a stripped
        // control word.
        return text.Trim();
      }

      //This custom function removes unwanted RTF Hyperlink metadata 
      public static string ReplaceHyperlinkBlocks_NoRegex(string input)
      {
        // Each block from this start tag to the next closing run is replaced by the trimmed text
        // of its second {{...}} pair. For "x{{{{HYPERLINK a}}{{ b }}}}y" the second pair holds " b
        // ", and the result is "xby".
        string startTag = "{{{{HYPERLINK";
        string endTag = "}}}}";

        int searchStart = 0;

        while (true)
        {
          int startIndex = input.IndexOf(startTag, searchStart);
          // A missing start tag, or a missing closing run after it, ends the scan and leaves the
          // rest of the input unchanged.
          if (startIndex == -1) break;

          int endIndex = input.IndexOf(endTag, startIndex);
          if (endIndex == -1) break;

          // Moves endIndex past the four closing braces so the removed block includes them.
          endIndex += endTag.Length;

          string block = input.Substring(startIndex, endIndex - startIndex);

          int firstContentStart = block.IndexOf("{{", 0);
          // Locating the first pair gives the position from which the second pair is searched.
          int firstContentEnd = block.IndexOf("}}", firstContentStart + 2);
          string firstContent = block.Substring(firstContentStart + 2, firstContentEnd - (firstContentStart + 2)).Trim();

          int secondContentStart = block.IndexOf("{{", firstContentEnd + 2);
          int secondContentEnd = block.IndexOf("}}", secondContentStart + 2);
          string secondContent = block.Substring(secondContentStart + 2, secondContentEnd - (secondContentStart + 2)).Trim();

          // Replace the block with just the second content
          input = input.Remove(startIndex, endIndex - startIndex).Insert(startIndex, secondContent);

          // Move search position to avoid double founds
          searchStart = startIndex + secondContent.Length;
        }

        return input;
      }

    }
  }
}
