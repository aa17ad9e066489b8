/*
 * Wraps one Autodesk.Windows ribbon panel and builds API items into its Source.Items list, while
 * keeping a name-keyed dictionary of each item created through AddItem or AddStackedItems. Both
 * add paths check the name against that dictionary and pick a factory by the data's exact runtime
 * type. Each passes the panel's current Source Id to that factory, attaches the resulting
 * underlying item and then records the name. Stacked items go through addItemToRowPanel into a new
 * row panel, which is attached to the panel only after all its items are built. Title and Name
 * write through to Source, and setting Name also regenerates Source.Id.
 */
using System;
using System.Collections.Generic;
using Autodesk.Windows;
using Autodesk.Revit.Exceptions;

namespace Autodesk.Revit.UI
{

/// <summary>
/// 用于在 Revit 功能区中创建 API 可见面板的管理类。
/// 执行调用以添加项目。
/// </summary>
public class RibbonPanel
{
	/// <summary>
	/// Cached title returned by the Title getter; it is null when the wrapped panel had no Source
	/// at construction, and it is changed only by the Title setter.
	/// </summary>
	private string m_PanelTitle;
	private Autodesk.Windows.RibbonPanel m_RibbonPanel;
	/// <summary>
	/// Holds only items created by AddItem and the stacked-item methods, keyed by item name;
	/// separators, row panels and slide-out breaks are not recorded here, so they never appear in
	/// GetItems.
	/// </summary>
	private Dictionary<string, RibbonItem> m_ItemsNameDictionary;
	/// <summary>
	/// Set once by AddSlideOut and never cleared, so each panel gets at most one slide-out break.
	/// </summary>
	private bool m_bHasSlideOutPanel;
	/// <summary>
	/// Combined with Name by RibbonItem.generateId to form the Source Id that item factories
	/// receive.
	/// </summary>
	private string m_parentId;

	/// <summary>
	/// pRibbonPanel is dereferenced at once, so it must not be null.
	/// </summary>
	internal RibbonPanel(Autodesk.Windows.RibbonPanel pRibbonPanel, string parentId)
	{
		// The title is read before a missing Source is created below, so a panel without a Source
		// starts with a null cached title.
		m_PanelTitle = pRibbonPanel.Source != null ? pRibbonPanel.Source.Title : null;
		m_RibbonPanel = pRibbonPanel;
		m_ItemsNameDictionary = new Dictionary<string, RibbonItem>();
		m_bHasSlideOutPanel = false;
		m_parentId = parentId;
		// create a new RibbonPanelSource if null.
		if(m_RibbonPanel.Source==null)
		{
			// Every other member dereferences m_RibbonPanel.Source, so a Source must exist after
			// construction.
			m_RibbonPanel.Source = new Autodesk.Windows.RibbonPanelSource();
		}
		// The panel floats horizontally, and the next line stops users from toggling that
		// orientation.
		m_RibbonPanel.FloatingOrientation = System.Windows.Controls.Orientation.Horizontal;
		m_RibbonPanel.CanToggleOrientation = false;
	}


	/// <summary>
	/// 替换 Object 类中的默认等值运算符。
	/// </summary>
	/// <param name='obj'>要比较的对象</param>
	/// <returns>true 表示对象值等同，否则为 false</returns>
	public override bool Equals(object obj)
	{
		// Two wrappers are equal when they wrap the same underlying panel by that panel's Equals,
		// not when they are the same wrapper.
		if (null == obj)
			return false;
		RibbonPanel ribPanel = obj as RibbonPanel;
		if (null == ribPanel)
			return false;
		return (m_RibbonPanel.Equals(ribPanel.m_RibbonPanel));
	}

	/// <summary>
	/// 在添加项之前检查名称是否唯一。正在检查 RibbonPanel。
	/// </summary>
	internal void verifyNameExclusive(string newItemName)
	{	
		// Matching uses the dictionary's default comparer, which is case-sensitive, so "Tool" and
		// "tool" can both be added.
		if(m_ItemsNameDictionary.ContainsKey(newItemName))
		{
			throw new Autodesk.Revit.Exceptions.ArgumentException(new FunctionId("F:\\Ship24.3.5\\2024_px64\\Source\\API\\RevitAPIUI\\Objects\\APIRibbonPanel.cpp",307,"Autodesk::Revit::UI::RibbonPanel::verifyNameExclusive"), "The name already exists:" + newItemName, "newItemName");
		}
	}

	/// <summary>
	/// 将物件新增至功能区列，然后将功能区列新增至功能区面板。
	/// </summary>
	/// <param name="rowPanel">要向其添加项的功能区列</param>
	/// <param name="item">要添加的项</param>
	/// <returns>返回已添加并在功能区面板中的项</returns>
	private RibbonItem addItemToRowPanel(RibbonRowPanel rowPanel, RibbonItemData item)
	{
		// Called only from AddStackedItems after canItemBeAddedToRowPanel, so in practice the type
		// branches below are already known to match.
		if ( null == item ) {
			throw new Autodesk.Revit.Exceptions.ArgumentNullException(new FunctionId("F:\\Ship24.3.5\\2024_px64\\Source\\API\\RevitAPIUI\\Objects\\APIRibbonPanel.cpp",237,"Autodesk::Revit::UI::RibbonPanel::addItemToRowPanel"), "item");
		}
	    // Names are checked one item at a time, so a duplicate in a later stacked item is found
	    // only after the earlier items were created and recorded.
	    verifyNameExclusive(item.Name);
	    
	    RibbonItem returnItem = null;

	    // An exact type match is used, so a subclass of any listed data type falls through to the
	    // exception; this path passes true to the button factories where AddItem passes false.
	    Type type = item.GetType();
	    string panelId = m_RibbonPanel.Source.Id;
	    if (type.Equals(typeof(PushButtonData)))
	    {
	        // create a pushbutton
	        returnItem = PushButtonData.createPushButton(((PushButtonData)item), true, panelId);
	    }
	    else if (type.Equals(typeof(PulldownButtonData)))
	    {
	        // create a pulldown button
	        returnItem = PulldownButtonData.createPulldownButton(((PulldownButtonData)item), true, panelId);
	    }
	    else if (type.Equals(typeof(SplitButtonData)))
	    {
	        // create a splitbutton
	        returnItem = SplitButtonData.createSplitButton(((SplitButtonData)item), true, panelId);
	    }
	    else if (type.Equals(typeof(ComboBoxData)))
	    {
	        // create a combobox
	        returnItem = ComboBoxData.createComboBox(((ComboBoxData)item), panelId);
	    }
	    else if (type.Equals(typeof(TextBoxData)))
	    {
	        // create a textbox
	        returnItem = TextBoxData.createTextBox(((TextBoxData)item), panelId);
	    }
	    else
	    {
			throw new Autodesk.Revit.Exceptions.ArgumentException(new FunctionId("F:\\Ship24.3.5\\2024_px64\\Source\\API\\RevitAPIUI\\Objects\\APIRibbonPanel.cpp",274,"Autodesk::Revit::UI::RibbonPanel::addItemToRowPanel"), "Type of item data unrecognized in addItemToRowPanel()", "item");
	    }

	    // The underlying item goes into the row first; the name is recorded only after creation
	    // succeeds, so a failed factory call leaves the dictionary unchanged.
	    rowPanel.Items.Add(returnItem.getRibbonItem());
	    m_ItemsNameDictionary.Add(item.Name, returnItem);

	    return returnItem;
	}

	/// <summary>
	/// 检查 RibbonItemData 类型，以确定该数据是否能添加到 RibbonRowPanel
	/// </summary>
	/// <remarks>
	/// 此函数只执行这项检查。函数 AddItemToRowPanel 包括检查功能区项的名称具有唯一性。
	/// </remarks>
	/// <param name="itemData">要检查的 RibbonItemData</param>
	/// <returns>如果该类型可添加到功能区行，则为 true，否则为 false</returns>
	private bool canItemBeAddedToRowPanel(RibbonItemData itemData)
	{
	    // The five accepted types must stay in step with the branches of addItemToRowPanel;
	    // RadioButtonGroupData is accepted by AddItem but not here.
	    if( null == itemData)
	    {
			throw new Autodesk.Revit.Exceptions.ArgumentNullException(new FunctionId("F:\\Ship24.3.5\\2024_px64\\Source\\API\\RevitAPIUI\\Objects\\APIRibbonPanel.cpp",314,"Autodesk::Revit::UI::RibbonPanel::canItemBeAddedToRowPanel"), "itemData");
	    }

	    Type type = itemData.GetType();
	    // Exact type comparison, as in addItemToRowPanel, so derived data types return false.
	    if (
	        !type.Equals(typeof(PushButtonData)) &&
	        !type.Equals(typeof(PulldownButtonData)) &&
	        !type.Equals(typeof(SplitButtonData)) &&
	        !type.Equals(typeof(ComboBoxData)) &&
	        !type.Equals(typeof(TextBoxData)))
		{
			return false;
		}

		return true;
	}

	/// <summary>
	/// 向功能区面板添加新功能区项。
	/// </summary>
	/// <param name="itemData">要添加到功能区项。只有 <see cref="PushButtonData"/>、<see cref="PulldownButtonData"/>、<see cref="SplitButtonData"/>、
	/// <see cref="RadioButtonGroupData"/>、<see cref="TextBoxData"/> 和 <see cref="ComboBoxData"/> 支持此类添加。
	/// </param>
	public RibbonItem AddItem(RibbonItemData itemData)
	{
		// Supports six data types, one more than the stacked path: RadioButtonGroupData is allowed
		// only here.
		if ( null == itemData ) {
			throw new Autodesk.Revit.Exceptions.ArgumentNullException(new FunctionId("F:\\Ship24.3.5\\2024_px64\\Source\\API\\RevitAPIUI\\Objects\\APIRibbonPanel.cpp",119,"Autodesk::Revit::UI::RibbonPanel::AddItem"), "itemData");
		}
		
	    // Checked before creation, so a duplicate name throws without building or attaching
	    // anything.
	    verifyNameExclusive(itemData.Name);

	    RibbonItem returnItem = null;

	    Type type = itemData.GetType();
	    string panelId = m_RibbonPanel.Source.Id;
	    if (type.Equals(typeof(PushButtonData)))
	    {
	        // create a pushbutton
	        returnItem = PushButtonData.createPushButton((PushButtonData)itemData, false, panelId);
	    }
	    else if (type.Equals(typeof(PulldownButtonData)))
	    {
	        // create a pulldown button
	        returnItem = PulldownButtonData.createPulldownButton(((PulldownButtonData)itemData), false, panelId);
	    }
	    else if (type.Equals(typeof(SplitButtonData)))
	    {
	        // create a splitbutton
	        returnItem = SplitButtonData.createSplitButton(((SplitButtonData)itemData), false, panelId);
	    }
	    else if (type.Equals(typeof(RadioButtonGroupData)))
	    {
	        // create a radio button group
	        returnItem = RadioButtonGroupData.createRadioButtonGroup(((RadioButtonGroupData)itemData), panelId);
	    } 
	    else if (type.Equals(typeof(TextBoxData)))
	    {
	        // create a textbox
	        returnItem = TextBoxData.createTextBox(((TextBoxData)itemData), panelId);
	    }
	    else if (type.Equals(typeof(ComboBoxData)))
	    {
	        // create a combobox
	        returnItem = ComboBoxData.createComboBox(((ComboBoxData)itemData), panelId);
	    }
	    else
	    {
			// Any other exact type, including a subclass of a supported one, is rejected; this
			// exception names no parameter.
			throw new Autodesk.Revit.Exceptions.ArgumentException(new FunctionId("F:\\Ship24.3.5\\2024_px64\\Source\\API\\RevitAPIUI\\Objects\\APIRibbonPanel.cpp",160,"Autodesk::Revit::UI::RibbonPanel::AddItem"), "This type of data is not supported as a large size item.  Operation aborted.", String.Empty);
	    }    

	    // Large items go straight into Source.Items, after any earlier items, separators or
	    // slide-out break.
	    m_RibbonPanel.Source.Items.Add(returnItem.getRibbonItem());
	    m_ItemsNameDictionary.Add(itemData.Name, returnItem);

	    return returnItem;
	}

	/// <summary>
	/// 可将三个小型标准功能区项堆叠在功能区行中，并将功能区行添加到功能区面板。
	/// </summary>
	/// <param name="item1">要添加的第一个 RibbonItemData。如果为 null，则将引发 ArgumentNullException。</param>
	/// <param name="item2">要添加的第二个 RibbonItemData。如果为 null，则将引发 ArgumentNullException。</param>
	/// <param name="item3">要添加的第三个 RibbonItemData。如果为 null，则将引发 ArgumentNullException。</param>
	/// <returns>返回已添加并在功能区面板中的项</returns>
	public IList<RibbonItem> AddStackedItems(RibbonItemData item1, RibbonItemData item2, RibbonItemData item3)
	{
	    // All null and type checks for the three items run before any item is created, so a bad
	    // item3 leaves nothing built or recorded.
	    if (null == item1)
	    {
	        throw new Autodesk.Revit.Exceptions.ArgumentNullException(new FunctionId("F:\\Ship24.3.5\\2024_px64\\Source\\API\\RevitAPIUI\\Objects\\APIRibbonPanel.cpp",201,"Autodesk::Revit::UI::RibbonPanel::AddStackedItems"), "item1");
	    }
	    if (null == item2) 
	    {
	        throw new Autodesk.Revit.Exceptions.ArgumentNullException(new FunctionId("F:\\Ship24.3.5\\2024_px64\\Source\\API\\RevitAPIUI\\Objects\\APIRibbonPanel.cpp",204,"Autodesk::Revit::UI::RibbonPanel::AddStackedItems"), "item2");
	    }
	    if (null == item3)
	    {
	        throw new Autodesk.Revit.Exceptions.ArgumentNullException(new FunctionId("F:\\Ship24.3.5\\2024_px64\\Source\\API\\RevitAPIUI\\Objects\\APIRibbonPanel.cpp",207,"Autodesk::Revit::UI::RibbonPanel::AddStackedItems"), "item3");
	    }
	    if (!canItemBeAddedToRowPanel(item1))
	    {
	        throw new Autodesk.Revit.Exceptions.ArgumentException(new FunctionId("F:\\Ship24.3.5\\2024_px64\\Source\\API\\RevitAPIUI\\Objects\\APIRibbonPanel.cpp",210,"Autodesk::Revit::UI::RibbonPanel::AddStackedItems"), "Item " + item1.Name + " is not supported as a stacked item." , "item1");
	    }
	    if (!canItemBeAddedToRowPanel(item2))
	    {
	        throw new Autodesk.Revit.Exceptions.ArgumentException(new FunctionId("F:\\Ship24.3.5\\2024_px64\\Source\\API\\RevitAPIUI\\Objects\\APIRibbonPanel.cpp",213,"Autodesk::Revit::UI::RibbonPanel::AddStackedItems"), "Item " + item2.Name + " is not supported as a stacked item.", "item2");
	    }
	    if (!canItemBeAddedToRowPanel(item3))
	    {
	        throw new Autodesk.Revit.Exceptions.ArgumentException(new FunctionId("F:\\Ship24.3.5\\2024_px64\\Source\\API\\RevitAPIUI\\Objects\\APIRibbonPanel.cpp",216,"Autodesk::Revit::UI::RibbonPanel::AddStackedItems"), "Item " + item3.Name + " is not supported as a stacked item.", "item3");
	    }

	    // Holds the stacked items; for three items it ends up with five entries: item1, a break,
	    // item2, a break and item3.
	    RibbonRowPanel rowPanel = new RibbonRowPanel();
	    List<RibbonItem> retList = new List<RibbonItem>();
	    // Assume all item types are supported by Autodesk::Revit::UI::RibbonItem at this point.
	    retList.Add(addItemToRowPanel(rowPanel, item1));
	    // A row break between items makes each one sit on its own line within the stack.
	    rowPanel.Items.Add(new RibbonRowBreak());
	    retList.Add(addItemToRowPanel(rowPanel, item2));
	    rowPanel.Items.Add(new RibbonRowBreak());
	    retList.Add(addItemToRowPanel(rowPanel, item3));
	    // The row panel joins the panel only after all three items were created, so a failure
	    // partway leaves it unattached.
	    m_RibbonPanel.Source.Items.Add(rowPanel);

	    // Returned items are in argument order, item1 first.
	    return retList;
	}

	/// <summary>
	/// 可将两个小型标准功能区项堆叠在功能区行中，并将功能区行添加到功能区面板。
	/// </summary>
	/// <param name="item1">要添加的第一个 RibbonItemData。如果为 null，则将引发 ArgumentNullException。</param>
	/// <param name="item2">要添加的第二个 RibbonItemData。如果为 null，则将引发 ArgumentNullException。</param>
	/// <returns>返回已添加并在功能区面板中的项</returns>
	public IList<RibbonItem> AddStackedItems(RibbonItemData item1, RibbonItemData item2)
	{
	    // Same checks as the three-item overload, all made before any item is created.
	    if (null == item1)
	    {
	        throw new Autodesk.Revit.Exceptions.ArgumentNullException(new FunctionId("F:\\Ship24.3.5\\2024_px64\\Source\\API\\RevitAPIUI\\Objects\\APIRibbonPanel.cpp",172,"Autodesk::Revit::UI::RibbonPanel::AddStackedItems"), "item1");
	    }
	    if (null == item2)
	    {
	        throw new Autodesk.Revit.Exceptions.ArgumentNullException(new FunctionId("F:\\Ship24.3.5\\2024_px64\\Source\\API\\RevitAPIUI\\Objects\\APIRibbonPanel.cpp",175,"Autodesk::Revit::UI::RibbonPanel::AddStackedItems"), "item2"); 
	    }
	    if (!canItemBeAddedToRowPanel(item1))
	    {
	        throw new Autodesk.Revit.Exceptions.ArgumentException(new FunctionId("F:\\Ship24.3.5\\2024_px64\\Source\\API\\RevitAPIUI\\Objects\\APIRibbonPanel.cpp",178,"Autodesk::Revit::UI::RibbonPanel::AddStackedItems"), "Item " + item1.Name + " is not supported as a stacked item.", "item1");
	    }
	    if (!canItemBeAddedToRowPanel(item2))
	    {
	        throw new Autodesk.Revit.Exceptions.ArgumentException(new FunctionId("F:\\Ship24.3.5\\2024_px64\\Source\\API\\RevitAPIUI\\Objects\\APIRibbonPanel.cpp",181,"Autodesk::Revit::UI::RibbonPanel::AddStackedItems"), "Item " + item2.Name + " is not supported as a stacked item.", "item2");
	    }

	    // For two items the row panel ends with three entries: item1, a break and item2.
	    RibbonRowPanel rowPanel = new RibbonRowPanel();
	    List<RibbonItem> retList = new List<RibbonItem>();
	    // Assume all item types are supported by Autodesk::Revit::UI::RibbonItem at this point.
	    retList.Add(addItemToRowPanel(rowPanel, item1));
	    rowPanel.Items.Add(new RibbonRowBreak());
	    retList.Add(addItemToRowPanel(rowPanel, item2));
	    // Attached last, after both items succeed, as in the three-item overload.
	    m_RibbonPanel.Source.Items.Add(rowPanel);

	    return retList;
	}

	/// <summary>
	/// 添加新可见侧滑面板的功能区面板。
	/// </summary>
	public void AddSlideOut()
	{
		// A second call throws, because the flag is never reset.
		if (m_bHasSlideOutPanel)
		{
			throw new Autodesk.Revit.Exceptions.InvalidOperationException(new FunctionId("F:\\Ship24.3.5\\2024_px64\\Source\\API\\RevitAPIUI\\Objects\\APIRibbonPanel.cpp",286,"Autodesk::Revit::UI::RibbonPanel::AddSlideOut"), "Slideout panel is already added to the current panel.");
		}
	    // Items added afterwards follow this break in Source.Items.
	    m_RibbonPanel.Source.Items.Add(new Autodesk.Windows.RibbonPanelBreak());
		m_bHasSlideOutPanel = true;
	}

	/// <summary>
	/// 可见的功能区面板的标题。有时也称为选项卡标题。
	/// </summary>
	/// <returns>标题字符串</returns>
	/// <param name='value'>不为 null 或 empty</param>
	public string Title
	{
		get
		{
		    // Returns the cached title, not Source.Title, so a title filled in by the Name setter
		    // is not reported here.
		    return m_PanelTitle;
		}
		set
		{
		    m_PanelTitle = value;
		    // A null value falls back to showing Name, while the cached title stays null.
		    if(null == value)
		        m_RibbonPanel.Source.Title = Name;
		    else
			{
				// An empty string skips the character check and is written to Source.Title as is.
				if(!String.IsNullOrEmpty(value))
				{
					// Any occurrence of < or > is rejected, for example "A<B" throws.
					if(value.Contains("<") || value.Contains(">"))
						throw new Autodesk.Revit.Exceptions.ArgumentException(new FunctionId("F:\\Ship24.3.5\\2024_px64\\Source\\API\\RevitAPIUI\\Objects\\APIRibbonPanel.cpp",72,"Autodesk::Revit::UI::RibbonPanel::Title::set"), "< or > are invalid characters for Panel.Title!", "pTitle");
				}
		        m_RibbonPanel.Source.Title = value;
			}
		}
	}

	/// <summary>
	/// 获取或设置用于识别当前功能区面板的唯一字符串，该字符串可用于查找功能区面板。
	/// </summary>
	/// <returns>功能区面板 ID</returns>
	/// <param name='value'>不为 null，也不为空</param>
	public string Name
	{
		get
		{
		    // Read straight from Source, so it reflects whatever the underlying panel holds.
		    return m_RibbonPanel.Source.Name;
		}
		set
		{
		    APIUtils.verifyNameValid(value, "pName");

		    m_RibbonPanel.Source.Name = value;
		    // Name fills in the displayed title only when no title is set yet; an existing title,
		    // even an empty one, is kept.
		    if(m_RibbonPanel.Source.Title == null)
		    {
		        m_RibbonPanel.Source.Title = value;
		    }
		    // Items created earlier keep the panel Id they were given, because each add reads
		    // Source.Id at call time.
		    m_RibbonPanel.Source.Id = RibbonItem.generateId(m_parentId, value);
		}
	}

	/// <summary>
	/// 获取零个或多个 RibbonItem。
	/// </summary>
	/// <returns>返回当前功能区面板中显示的所有 RibbonItems。</returns>
	public IList<RibbonItem> GetItems()
	{
		// Builds a new list on each call, so changing it does not affect the panel; order follows
		// the dictionary's enumeration.
		List<RibbonItem> items = new List<RibbonItem>();
		foreach(RibbonItem item in m_ItemsNameDictionary.Values)
		{
			items.Add(item);
		}
		return items;
	}

	/// <summary>
	/// 将新分隔符用于当前功能区面板。
	/// </summary>
	public void AddSeparator()
	{	
		// A line-style separator is appended after the current items and is not recorded by name.
		RibbonSeparator rSeparator = new RibbonSeparator();
		rSeparator.SeparatorStyle = RibbonSeparatorStyle.Line;
		m_RibbonPanel.Source.Items.Add(rSeparator);
	}

	/// <summary>
	/// 指示功能区面板是否实际可见。最终取决于功能区标签及其父级的容器是否可见。—
	/// 此属性指当前功能区面板的可见性，而与容器无关。
	/// </summary>
	/// <returns>如果面板可见，则为 true，否则为 false</returns>
	/// <param name='value'>指示可见性的 Boolean</param>
	public bool Visible
	{
		get
		{
		    // Reads and writes pass straight through to the wrapped panel's own visibility flag.
		    return m_RibbonPanel.IsVisible;
		}
		set
		{
		    m_RibbonPanel.IsVisible = value;
		}
	}

	/// <summary>
	/// 指示功能区面板是否实际启用。最终取决于功能区标签及其父级的容器是否启用。—
	/// 此属性指当前功能区面板的启用性，而与容器无关。
	/// </summary>
	/// <returns>如果功能区面板已启用，则为 true，否则为 false。</returns>
	/// <param name='value'>指示启用性的 Boolean</param>
	public bool Enabled
	{
		get
		{
		    // Reads and writes pass straight through to the wrapped panel's own enabled flag.
		    return m_RibbonPanel.IsEnabled;
		}
		set
		{
		    m_RibbonPanel.IsEnabled = value;
		}
	}
}
} // namespace Autodesk.Revit.UI
