/*
 * Keeps the appearance of one chart series (visibility, line color and width, marker style, size
 * and color) in a settings object and mirrors every property write onto the charting Series.
 * RegisterMenu fills a drop-down with captions and combo boxes for these values and keeps each
 * control in a per-kind list. When a user changes one control, its handler writes the matching
 * property, which updates both the settings and the series, and then sets the same value on the
 * other registered controls of that kind. The Changed callback fires only from the Visible and
 * Shown setters. The static SerieColors and Markers tables supply the choices, and the lookups map
 * stored values back to those entries.
 */
using System.Collections.Generic;

using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Drawing;
using Miritra.Zaltanex.TRI_KA_2.Resources;
using System;
 
namespace Miritra.Zaltanex.TRI_KA_2.Businesslogic
{
   /// <summary>
   /// Class for managing a serie appearance
   /// </summary>
   internal class SerieAppearance
   {

     /// <summary>
     /// Backing settings read by all property getters except Shown, so it must be non-null before
     /// Enabled, Visible, LineColor and the other properties are used.
     /// </summary>
     private SerieAppearanceSettings sett;
     /// <summary>
     /// Held only here, not in the settings object, and starts as false.
     /// </summary>
     private bool shown;

     /// <summary>
     /// Gets/sets the image settings
     /// Also updates the serie
     /// </summary>
     public SerieAppearanceSettings Sett 
     {
       get 
       { 
         return sett; 
       }
       set 
       { 
         sett = value;
         // The value is always stored, but the series is copied only when both are non-null; the
         // constructor assigns Serie before Sett so this branch runs on construction.
         if (Serie != null && value != null)
         {
           //update serie
           Serie.Enabled = value.Visible;
           Serie.Color = value.LineColor;
           Serie.BorderWidth = value.LineWidth;
           Serie.MarkerStyle = value.Marker;
           Serie.MarkerColor = value.MarkerColor;
           Serie.MarkerSize = value.MarkerSize;
         }
       }
     }

     /// <summary>
     /// Series
     /// </summary>
     public System.Windows.Forms.DataVisualization.Charting.Series Serie { get; set; }

     /// <summary>
     /// Event is called if something was changed
     /// </summary>
     public SerieChanged Changed { get; set; }

 
     // list of available menus
     private List<ToolStripItem> MenuItems = new List<ToolStripItem>();
     // list of available visible items
     private List<ToolStripMenuItem> VisibleItems = new List<ToolStripMenuItem>();
     // list of available line color items
     private List<ToolStripComboBox> LineColorItems = new List<ToolStripComboBox>();
     // list of available line width items
     private List<ToolStripComboBox> LineWithItems = new List<ToolStripComboBox>();
     // list of available marker items
     private List<ToolStripComboBox> MarkerItems = new List<ToolStripComboBox>();
     // list of available marker size items
     private List<ToolStripComboBox> MarkerSizeItems = new List<ToolStripComboBox>();
     // list of available marker color items
     private List<ToolStripComboBox> MarkerColorItems = new List<ToolStripComboBox>();

     /// <summary>
     /// Gets/sets the enabled flag. All items will be disabled.
     /// </summary>
     public bool Enabled
     {
       get
       {
         return sett.Enabled;
       }
       set
       {
         // The registered menus are touched only on a real change.
         if (sett.Enabled != value)
         {
           sett.Enabled = value;
           //enable/disable all registered menus
           foreach (ToolStripItem  m in MenuItems)
           {
             // MenuItems holds only the top-level menus passed to RegisterMenu, so disabling one
             // also blocks its whole drop-down.
             m.Enabled = value;
           }
         }
       }
     }

     /// <summary>
     /// Gets/sets the visible flag. 
     /// </summary>
     public bool Visible
     {
       get
       {
         return sett.Visible;
       }
       set
       {
         // This guard stops a repeat Changed call when OnVisibleChanged re-enters through the
         // Checked updates of the other visibility items.
         if (sett.Visible != value)
         {
           sett.Visible = value;
           //serie visible change
           Serie.Enabled = value;
           // The callback is optional and receives the series itself.
           if (Changed != null)
           {
             Changed(Serie);
           }
         }
       }
     }

     /// <summary>
     /// Gets/sets the shown flag. 
     /// </summary>
     public bool Shown
     {
       get
       {
         return shown;
       }
       set
       {
         // Only a real change touches the series or raises Changed.
         if (shown != value)
         {
           shown = value;
           // if shown ignore the visible flag
           if (value)
           {
              // Returning to shown restores the stored visibility, so a series with Visible false
              // stays disabled.
              Serie.Enabled = Visible;
           }
           else
           {
             // When not shown, the series is disabled whatever Visible holds.
             Serie.Enabled = false;
           }
           if (Changed != null)
           {
             Changed(Serie);
           }
         }
       }
     }

     /// <summary>
     /// Gets/sets the line color
     /// </summary>
     public ColorItem LineColor 
     { 
       get
       {
         // Gives null when the stored color has no entry in SerieColors, and a combo given a null
         // SelectedItem shows no selection.
         return GetColorItemFromColor(sett.LineColor);
       }
       set
       {
         // The value must not be null; its Color is read directly.
         sett.LineColor = value.Color;
         Serie.Color = value.Color;
       }
     }
     
     /// <summary>
     /// Gets/sets the line width 
     /// </summary>
    public int LineWidth
    { 
      get
      {
        return sett.LineWidth;
      }
      set
      {
        // The series border width is the drawn line width; the menu offers only 1 to 5.
        sett.LineWidth = value;
        Serie.BorderWidth = value;
      }
    }

    /// <summary>
    /// Gets/sets the marker
    /// </summary>
    public MarkerItem Marker
    {
       get
       {
         // Gives null when the stored style is not one of the Markers entries.
         return GetMarkerItemFromMarker(sett.Marker);
       }
       set
       {
         // The value must not be null.
         sett.Marker = value.Marker;
         Serie.MarkerStyle = value.Marker;
       }
    }

    /// <summary>
    /// Gets/sets the marker color
    /// </summary>
     public ColorItem MarkerColor
     {
       get
       {
         return GetColorItemFromColor(sett.MarkerColor);
       }
       set
       {
         sett.MarkerColor = value.Color;
         Serie.MarkerColor = value.Color;
       }
     }

     /// <summary>
     /// Gets/sets the marker size
     /// </summary>
     public int MarkerSize
     {
       get
       {
         return sett.MarkerSize;
       }
       set
       {
         // The menu offers sizes 1 to 12.
         sett.MarkerSize = value;
         Serie.MarkerSize = value;
       }
     }


     /// <summary>
     /// Constructor
     /// </summary>
     public SerieAppearance(System.Windows.Forms.DataVisualization.Charting.Series series, 
       SerieAppearanceSettings settings, SerieChanged changed)
     {
       Serie = series;
       Sett = settings;
       Changed = changed;
     }

     
     /// <summary>
     /// Registeres a menu for series
     /// </summary>
     /// <param name="mnuSerie">Menu</param>
     internal void RegisterMenu(ToolStripDropDownItem mnuSerie)
     {
       // mnuSerie must already sit on a ToolStrip so that Owner is set; layout stays suspended
       // while the items are added and runs once at the end.
       mnuSerie.Owner.SuspendLayout();
       // Clearing first means a second call rebuilds the drop-down instead of appending to it.
       mnuSerie.DropDownItems.Clear();
 
       //store menu
       MenuItems.Add(mnuSerie);
       //visible item
       if (mnuSerie is ToolStripMenuItem)
       {
         //add event handle
         (mnuSerie as ToolStripMenuItem).Checked = Visible;
         (mnuSerie as ToolStripMenuItem).CheckedChanged += new EventHandler(OnVisibleChanged);
         // add to menu
         VisibleItems.Add(mnuSerie as ToolStripMenuItem);
       }
       else if (mnuSerie is  ToolStripDropDownButton)
       {
         // add caption
         ToolStripMenuItem mnuSerieCaption = new ToolStripMenuItem(Serie.LegendText);
         // Disabled items serve as non-clickable labels.
         mnuSerieCaption.Enabled = false;
         mnuSerie.DropDownItems.Add(mnuSerieCaption);
         // add visible item
         ToolStripMenuItem mnuShowInChartVisible = new ToolStripMenuItem(Strings.SerieVisible);
         mnuShowInChartVisible.CheckOnClick = true;
         mnuShowInChartVisible.Checked = Visible;
         mnuShowInChartVisible.CheckedChanged += new EventHandler(OnVisibleChanged);
         VisibleItems.Add(mnuShowInChartVisible);
         mnuSerie.DropDownItems.Add(mnuShowInChartVisible);
         // add seperator
         ToolStripSeparator mnuSep = new ToolStripSeparator();
         mnuSerie.DropDownItems.Add(mnuSep);
       }


       // add line color
       ToolStripMenuItem mnuLineColorCaption = new ToolStripMenuItem(Strings.LineColor);
       mnuLineColorCaption.Enabled = false;
       mnuSerie.DropDownItems.Add(mnuLineColorCaption);
       ToolStripComboBox mnuLineColor = new ToolStripComboBox(Strings.Color);
       // Every color combo holds the same static ColorItem instances, so later SelectedItem
       // assignments match by reference. Because Sorted reorders the list, selection is done by
       // item, not by index.
       mnuLineColor.Items.AddRange(SerieColors);
       mnuLineColor.Sorted = true;
       mnuLineColor.DropDownStyle = ComboBoxStyle.DropDownList;
       mnuLineColor.SelectedIndexChanged += new EventHandler(OnLineColorChanged);
       // The hosted ComboBox is owner-drawn so that OnDrawColorItem can paint a color swatch
       // beside each name.
       ComboBox lineColorCombo = (mnuLineColor.Control as ComboBox);
       lineColorCombo.DrawMode = DrawMode.OwnerDrawFixed;
       lineColorCombo.DrawItem += new DrawItemEventHandler(OnDrawColorItem);

       LineColorItems.Add(mnuLineColor);
       // The handler is already attached, so this selection runs OnLineColorChanged, which writes
       // the same color back and syncs the other line color combos.
       mnuLineColor.SelectedItem = LineColor;
       mnuSerie.DropDownItems.Add(mnuLineColor);

       // add seperator
       ToolStripSeparator mnuSep1 = new ToolStripSeparator();
       mnuSerie.DropDownItems.Add(mnuSep1);
       
       //line width
       ToolStripMenuItem mnuLineWidthCaption = new ToolStripMenuItem(Strings.LineWidth);
       mnuLineWidthCaption.Enabled = false;
       mnuSerie.DropDownItems.Add(mnuLineWidthCaption);
       ToolStripComboBox mnuLineWidth = new ToolStripComboBox(Strings.Width);
       // Item i holds the text of width i + 1, which is the mapping the width handler relies on.
       mnuLineWidth.Items.Add("1");
       mnuLineWidth.Items.Add("2");
       mnuLineWidth.Items.Add("3");
       mnuLineWidth.Items.Add("4");
       mnuLineWidth.Items.Add("5");
       mnuLineWidth.SelectedIndexChanged += new EventHandler(OnLineWidthChanged);
       LineWithItems.Add(mnuLineWidth);
       mnuLineWidth.DropDownStyle = ComboBoxStyle.DropDownList;
       // Width 3 selects index 2, the item "3". Only widths 1 to 5 select an item. The handler
       // attached above fires on this selection.
       mnuLineWidth.SelectedIndex = LineWidth - 1;
       mnuSerie.DropDownItems.Add(mnuLineWidth);

       // add seperator
       ToolStripSeparator mnuSep2 = new ToolStripSeparator();
       mnuSerie.DropDownItems.Add(mnuSep2);

       // add marker
       ToolStripMenuItem mnuMarkerCaption = new ToolStripMenuItem(Strings.MarkerCaption);
       mnuMarkerCaption.Enabled = false;
       mnuSerie.DropDownItems.Add(mnuMarkerCaption);
       // marker
       ToolStripComboBox mnuMarker = new ToolStripComboBox(Strings.MarkerCaption);
       // for overriding the text 
       mnuMarker.ComboBox.DisplayMember = "Text";
       mnuMarker.Items.AddRange(Markers);
       mnuMarker.SelectedIndexChanged += new EventHandler(OnMarkerChanged);
       MarkerItems.Add(mnuMarker);
       mnuMarker.DropDownStyle = ComboBoxStyle.DropDownList;
       // Matches by reference to a Markers entry; a null Marker leaves the combo empty.
       mnuMarker.SelectedItem = Marker;
       mnuSerie.DropDownItems.Add(mnuMarker);

       // add seperator
       ToolStripSeparator mnuSep3 = new ToolStripSeparator();
       mnuSerie.DropDownItems.Add(mnuSep3);

       //marker size
       ToolStripMenuItem mnuMarkerSizeCaption = new ToolStripMenuItem(Strings.MarkerSize);
       mnuMarkerSizeCaption.Enabled = false;
       mnuSerie.DropDownItems.Add(mnuMarkerSizeCaption);
       ToolStripComboBox mnuMarkerSize = new ToolStripComboBox(Strings.MarkerSize);
       // Item i holds the text of size i + 1.
       mnuMarkerSize.Items.Add("1");
       mnuMarkerSize.Items.Add("2");
       mnuMarkerSize.Items.Add("3");
       mnuMarkerSize.Items.Add("4");
       mnuMarkerSize.Items.Add("5");
       mnuMarkerSize.Items.Add("6");
       mnuMarkerSize.Items.Add("7");
       mnuMarkerSize.Items.Add("8");
       mnuMarkerSize.Items.Add("9");
       mnuMarkerSize.Items.Add("10");
       mnuMarkerSize.Items.Add("11");
       mnuMarkerSize.Items.Add("12");
       mnuMarkerSize.SelectedIndexChanged += new EventHandler(OnMarkerSizeChanged);
       MarkerSizeItems.Add(mnuMarkerSize);
       mnuMarkerSize.DropDownStyle = ComboBoxStyle.DropDownList;
       // Size 8 selects index 7. Only sizes 1 to 12 select an item.
       mnuMarkerSize.SelectedIndex = MarkerSize - 1;
       mnuSerie.DropDownItems.Add(mnuMarkerSize);
       

       ToolStripSeparator mnuSep4 = new ToolStripSeparator();
       mnuSerie.DropDownItems.Add(mnuSep4);

       // marker color
       ToolStripMenuItem mnuMarkerColorCaption = new ToolStripMenuItem(Strings.MarkerColor);
       mnuMarkerColorCaption.Enabled = false;
       mnuSerie.DropDownItems.Add(mnuMarkerColorCaption);
       ToolStripComboBox mnuMarkerColor = new ToolStripComboBox(Strings.MarkerColor);
       mnuMarkerColor.Items.AddRange(SerieColors);
       mnuMarkerColor.Sorted = true;
       mnuMarkerColor.DropDownStyle = ComboBoxStyle.DropDownList;
       mnuMarkerColor.SelectedIndexChanged += new EventHandler(OnMarkerColorChanged);
       ComboBox markerColorCombo = (mnuMarkerColor.Control as ComboBox);
       markerColorCombo.DrawMode = DrawMode.OwnerDrawFixed;
       markerColorCombo.DrawItem += new DrawItemEventHandler(OnDrawColorItem);
       MarkerColorItems.Add(mnuMarkerColor);
       // As with line color, the handler attached above runs on this selection.
       mnuMarkerColor.SelectedItem = MarkerColor;
       mnuSerie.DropDownItems.Add(mnuMarkerColor);
       
       // Layout is resumed without an immediate pass and then performed once for all added items.
       mnuSerie.Owner.ResumeLayout(false);
       mnuSerie.Owner.PerformLayout();
     }

     /// <summary>
     /// Deregisteres a menu for series
     /// </summary>
     /// <param name="mnuSerie">Menu</param>
     internal void UnRegisterMenu(ToolStripDropDownItem mnuSerie)
     {
       // Each list is scanned, over a copy so items can be removed, for the menu itself and the
       // items it holds.
       foreach (ToolStripItem m in MenuItems.ToArray())
       {
         // MenuItems holds only top-level menus, so a match is normally the menu itself.
         if (m == mnuSerie || m.OwnerItem == mnuSerie)
         {
           MenuItems.Remove(m);
         }
       }
       // VisibleItems holds either the menu itself or its check item, whose OwnerItem is the menu.
       foreach (ToolStripMenuItem m in VisibleItems.ToArray())
       {
         if (m == mnuSerie || m.OwnerItem == mnuSerie)
         {
           VisibleItems.Remove(m);
         }
       }
       // Each combo was added directly to the menu's drop-down, so its OwnerItem is the menu being
       // removed.
       foreach (ToolStripComboBox m in LineColorItems.ToArray())
       {
         if (m.OwnerItem == mnuSerie)
         {
           LineColorItems.Remove(m);
         }
       }
       foreach (ToolStripComboBox m in LineWithItems.ToArray())
       {
         if (m.OwnerItem == mnuSerie)
         {
           LineWithItems.Remove(m);
         }
       }
       foreach (ToolStripComboBox m in MarkerItems.ToArray())
       {
         if (m.OwnerItem == mnuSerie)
         {
           MarkerItems.Remove(m);
         }
       }
       foreach (ToolStripComboBox m in MarkerColorItems.ToArray())
       {
         if (m.OwnerItem == mnuSerie)
         {
           MarkerColorItems.Remove(m);
         }
       }
       foreach (ToolStripComboBox m in MarkerSizeItems.ToArray())
       {
         if (m.OwnerItem == mnuSerie)
         {
           MarkerSizeItems.Remove(m);
         }
       }
     }


     /// <summary>
     /// List of possible colors
     /// </summary>
     public static ColorItem[] SerieColors = new ColorItem[]
     { 
       new ColorItem()
       {
         Color = Color.Red,
         Text = Strings.Red
       },
       new ColorItem()
       {
         Color = Color.Green,
         Text = Strings.Green
       },
       new ColorItem()
       {
         Color = Color.Blue,
         Text = Strings.Blue
       },
       new ColorItem()
       {
         Color = Color.Yellow,
         Text = Strings.Yellow
       },
       new ColorItem()
       {
         Color = Color.Black,
         Text = Strings.Black
       },
       new ColorItem()
       {
         Color = Color.Cyan,
         Text = Strings.Cyan
       },
       new ColorItem()
       {
         Color = Color.Olive,
         Text = Strings.Olive
       },
       new ColorItem()
       {
         Color = Color.Gray,
         Text = Strings.Gray
       },
       new ColorItem()
       {
         Color = Color.Maroon,
         Text = Strings.Maroon
       },
       new ColorItem()
       {
         Color = Color.Navy,
         Text = Strings.Navy
       },
       new ColorItem()
       {
         Color = Color.Lime,
         Text = Strings.Lime
       }
     };

     /// <summary>
     /// Returns a color item from color
     /// </summary>
     /// <param name="c">Color</param>
     /// <returns>Color Item</returns>
     public static ColorItem GetColorItemFromColor(Color c)
     {
       // Colors are compared by ARGB value because Color equality also compares names. For
       // example, Color.FromArgb(255, 0, 0) is not equal to Color.Red, but both give the same
       // ToArgb value.
       foreach (ColorItem i in SerieColors)
       {
         // The first table entry with the same ARGB value is returned.
         if (i.Color.ToArgb() == c.ToArgb())
         {
           return i;
         }
       }
       // There is no match for colors outside the table.
       return null;
     }

     /// <summary>
     /// List of possible markers
     /// </summary>
     public static MarkerItem[] Markers = new MarkerItem[]
     { 
       new MarkerItem()
       {
         Marker = MarkerStyle.None,
         Text = Strings.MarkerNone
       },
       new MarkerItem()
       {
         Marker = MarkerStyle.Square,
         Text = Strings.MarkerSquare
       },
       new MarkerItem()
       {
         Marker = MarkerStyle.Circle,
         Text = Strings.MarkerCircle
       },
       new MarkerItem()
       {
         Marker = MarkerStyle.Diamond,
         Text = Strings.MarkerDiamond
       },
       new MarkerItem()
       {
         Marker = MarkerStyle.Cross,
         Text = Strings.MarkerCross
       },
       new MarkerItem()
       {
         Marker = MarkerStyle.Star4,
         Text = Strings.MarkerStar4
       },
       new MarkerItem()
       {
         Marker = MarkerStyle.Star5,
         Text = Strings.MarkerStar5
       },
       new MarkerItem()
       {
         Marker = MarkerStyle.Star6,
         Text = Strings.MarkerStar6
       },
       new MarkerItem()
       {
         Marker = MarkerStyle.Star10,
         Text = Strings.MarkerStar10
       }
     };

     /// <summary>
     /// Returns a marker item from marker
     /// </summary>
     /// <param name="m">Marker</param>
     /// <returns>Marker Item</returns>
     public static MarkerItem GetMarkerItemFromMarker(MarkerStyle m)
     {
       // The first entry with the same style wins; null is returned when none matches.
       foreach (MarkerItem mi in Markers)
       {
         if (mi.Marker == m)
         {
           return mi;
         }
       }
       return null;
     }

     // events 

     /// <summary>
     /// Event is called if something has changed
     /// </summary>
     /// <param name="sender"></param>
     /// <param name="e"></param>
     private void OnVisibleChanged(object sender, EventArgs e)
     {
       // This handler is shared by every registered visibility item, so the sender decides the new
       // value.
       Visible = (sender as ToolStripMenuItem).Checked;
       //update UI
       foreach (ToolStripMenuItem m in VisibleItems)
       {
         // Setting Checked on the other items re-enters this handler, but the Visible guard and
         // the unchanged value end the recursion after one pass.
         if (m != sender)
         {
           m.Checked = Visible;
         }
       }
     }

     /// <summary>
     /// Event is called if something has changed
     /// </summary>
     /// <param name="sender"></param>
     /// <param name="e"></param>
     private void OnLineColorChanged(object sender, EventArgs e)
     {
       // All color combos share one set of items. Each sync below raises that combo's
       // SelectedIndexChanged, which re-enters here with the same item and stops because
       // reselecting it causes no change.
       LineColor = (sender as ToolStripComboBox).SelectedItem as ColorItem;
       //update UI
       foreach (ToolStripComboBox m in LineColorItems)
       {
         if (m != sender)
         {
           m.SelectedItem = LineColor;
         }
       }
     }

     /// <summary>
     /// Event is called if something has changed
     /// </summary>
     /// <param name="sender"></param>
     /// <param name="e"></param>
     private void OnLineWidthChanged(object sender, EventArgs e)
     {
       // Index 0 maps to width 1, following the item order built in RegisterMenu.
       LineWidth = (sender as ToolStripComboBox).SelectedIndex + 1;
       //update UI
       foreach (ToolStripComboBox m in LineWithItems)
       {
         if (m != sender)
         {
           // The width index is mirrored to every other width combo; each re-entry finds nothing
           // left to change.
           m.SelectedIndex = LineWidth - 1;
         }
       }
     }

     /// <summary>
     /// Event is called if something has changed
     /// </summary>
     /// <param name="sender"></param>
     /// <param name="e"></param>
     private void OnMarkerChanged(object sender, EventArgs e)
     {
       // The selected item is one of the shared Markers entries.
       Marker = (sender as ToolStripComboBox).SelectedItem as MarkerItem;
       //update UI
       foreach (ToolStripComboBox m in MarkerItems)
       {
         if (m != sender)
         {
           // The other combos are synced through their Text. With DropDownList style, assigning
           // Text selects the item whose displayed Text, set by DisplayMember, matches.
           m.Text = Marker.Text;
         }
       }
     }

     /// <summary>
     /// Event is called if something has changed
     /// </summary>
     /// <param name="sender"></param>
     /// <param name="e"></param>
     private void OnMarkerSizeChanged(object sender, EventArgs e)
     {
       // Index 0 maps to size 1.
       MarkerSize = (sender as ToolStripComboBox).SelectedIndex + 1;
       //update UI
       foreach (ToolStripComboBox m in MarkerSizeItems)
       {
         if (m != sender)
         {
           m.SelectedIndex = MarkerSize - 1;
         }
       }
     }

     /// <summary>
     /// Event is called if something has changed
     /// </summary>
     /// <param name="sender"></param>
     /// <param name="e"></param>
     private void OnMarkerColorChanged(object sender, EventArgs e)
     {
       // The selected item is a shared SerieColors entry, which is then mirrored by reference to
       // the other marker color combos.
       MarkerColor = (sender as ToolStripComboBox).SelectedItem as ColorItem;
       //update UI
       foreach (ToolStripComboBox m in MarkerColorItems)
       {
         if (m != sender)
         {
           m.SelectedItem = MarkerColor;
         }
       }
     }

     /// <summary>
     /// Called if a color item needs repaint
     /// </summary>
     /// <param name="sender"></param>
     /// <param name="e"></param>
     private void OnDrawColorItem(object sender, DrawItemEventArgs e)
     {

       // Index -1 means there is no item to draw, so nothing is painted.
       if (e.Index != -1)
       {
         e.DrawBackground();

         //draw color rectangle
         ColorItem cItem = (sender as ComboBox).Items[e.Index] as ColorItem;
         // A new brush is created on every paint and disposed after it.
         using (SolidBrush b = new SolidBrush(cItem.Color))
         {
           // For an item whose bounds start at x = 0, the swatch spans x 5 to 25 and y Top + 1 to
           // Top + 16, and the text starts at x 30 to clear it.
           e.Graphics.FillRectangle(b, e.Bounds.Left + 5, e.Bounds.Top + 1, 20, 15);
         }
         // The text color follows the selection state so that a highlighted row stays readable;
         // system brushes are shared and are not disposed here.
         Brush f = e.State.HasFlag(DrawItemState.Selected) ? System.Drawing.SystemBrushes.HighlightText : System.Drawing.SystemBrushes.WindowText;
         e.Graphics.DrawString(cItem.Text, e.Font, f, e.Bounds.Left + 30, e.Bounds.Top + 2);
         // The focus rectangle is drawn last, over the background, swatch and text.
         e.DrawFocusRectangle();
       }
     }
   }
 }
