/*
 * A dialog that asks the user for a shop drawing template and a product type for user-defined
 * assemblies. The constructor reads the last choices from the recently used store, fills the
 * hidden assembly list, then binds both combo boxes and preselects the remembered entries. Picking
 * an assembly in the side list shows it through its canvas document, and the arrow button widens
 * the form to reveal that list. OK writes the current Template and ProductType back to the store
 * and saves it, and callers read the same two properties.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Precast.UI.General;
using Jalranix.ZALRERIO;
using JalranixLocalisation;
using MivoVel;
using Autodesk.Revit.DB;

namespace Autodesk.Precast.UI.ShopDrawing
{
    public partial class DlgUserDefinedAssemblies : System.Windows.Forms.Form
    {
		// ------------------------------------------

		const string MruKeyName = "ShopDrawing";
		const string KeyLastTemplate = "LastTemplate";
		const string KeyLastProduktType = "LastProductType";

		const string _Text = "Text";
		const string _Value = "Value";

		const string _Name = "Name";
		const string _FullPath = "FullPath";
		const string _Viewport = "Viewport";
		const string _Schedule = "Schedule";

		const string _AssemblyTypeName = "AssemblyTypeName";

		// -------------------------------------------

		public DlgUserDefinedAssemblies()
		{
			InitializeComponent();
		}

		public DlgUserDefinedAssemblies(List<AssemblyInstance> assemblies) : this()
		{
			// The remembered values come first because both list initialisers need them to pick
			// their starting selection.
			initMRU(
				out string lastTemplate,
				out ProductType lastProductType);

			initAssemblyList(
				assemblies);

			initTemplateList(
				lastTemplate);

			initProductTypeList(
				lastProductType);
		}

		void initMRU(
			out string	 lastTemplate,
			out ProductType lastProductType)
		{
			Dictionary<string, string> recUsed =
				ItRecentlyUsed
					.getRecentlyUsedData()
					.getLiveDict(MruKeyName);

			// A missing key leaves an empty string, which matches no template FullPath, so no
			// template is preselected.
			if (!recUsed.TryGetValue(
					KeyLastTemplate,
					out lastTemplate))
			{
				lastTemplate = string.Empty;
			}

			if (!recUsed.TryGetValue(
					KeyLastProduktType,
					out string sPT))
			{
				sPT = string.Empty;
			}

			// Empty or unparsable text falls back to Unknown, which is not among the offered
			// product types, so none is preselected.
			if (!Enum.TryParse(
					sPT,
					out lastProductType))
			{
				lastProductType = ProductType.Unknown;
			}

		}

		void initProductTypeList(ProductType lastProductType)
		{
			var list = new[] 
			{ 
				ListItemHelper<ProductType>.getItem(ProductType.BeamStandard),
				ListItemHelper<ProductType>.getItem(ProductType.BeamUser),
				ListItemHelper<ProductType>.getItem(ProductType.ColumnUser),

				ListItemHelper<ProductType>.getItem(ProductType.WallStandard),
				ListItemHelper<ProductType>.getItem(ProductType.WallUserStacked),
				ListItemHelper<ProductType>.getItem(ProductType.WallUserInline)
			}
			.ToList();

			cboProductType.DataSource = list;
			
			// Each helper item is shown by its Text member and yields its Value member.
			cboProductType.DisplayMember = _Text;
			cboProductType.ValueMember = _Value;

			// FindIndex gives -1 when nothing matches, which leaves the combo unselected and makes
			// ProductType return Unknown.
			cboProductType.SelectedIndex = cboProductType
				.Items
				.OfType<dynamic>()
				.ToList<dynamic>()
				.FindIndex(
					item =>
						ListItemHelper<ProductType>.getValue(item) == lastProductType);
		}

		void initTemplateList(string lastTemplate)
		{
			var templates = getAllTemplates();

			cboTemplateSheet.DataSource = templates;
			cboTemplateSheet.DisplayMember = _Name;
			cboTemplateSheet.ValueMember = _FullPath;
			// Tag carries the tooltip the selection handler reads; subscribing before the
			// preselection below lets that first selection set the tooltip.
			cboTemplateSheet.Tag = new ToolTip();
			cboTemplateSheet.SelectedIndexChanged += cboTemplateSheet_SelectedIndexChanged;

			// Matching is on FullPath, the same value btnOK_Click stores.
			cboTemplateSheet.SelectedIndex = cboTemplateSheet
				.Items
				.OfType<dynamic>()
				.ToList<dynamic>()
				.FindIndex(
					item =>
						item.FullPath == lastTemplate);
		}

		void cboTemplateSheet_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (!(cboTemplateSheet.Tag is ToolTip toolTip))
			{
				return;
			}
			
			// Clearing first stops the previous template's tooltip from lingering; the tooltip
			// shows the folder Path, not the full path.
			toolTip.RemoveAll();

			dynamic sel = cboTemplateSheet.SelectedItem;

			if (sel != null)
			{
				toolTip.SetToolTip(
					   cboTemplateSheet, sel.Path);
			}
		}

		List<dynamic> getAllTemplates()
		{
			// This call order is the order templates appear in the combo.
			var templates = getTemplates(ProductType.BeamStandard);

			var typeTemplates = getTemplates(ProductType.ColumnUser);
			templates.AddRange(typeTemplates);

			typeTemplates = getTemplates(ProductType.BeamUser);
			templates.AddRange(typeTemplates);

			typeTemplates = getTemplates(ProductType.WallUserInline);
			templates.AddRange(typeTemplates);

			typeTemplates = getTemplates(ProductType.WallUserStacked);
			templates.AddRange(typeTemplates);

			typeTemplates = getTemplates(ProductType.WallStandard);
			templates.AddRange(typeTemplates);

			return templates;
		}

		List<dynamic> getTemplates(ProductType productType)
		{
			// Every name returned for this product type shares the single folder given back in
			// path.
			List<string> names =
				FamiliesProvider.GetFamilyNames(
					productType,
					FamilyGroup.ProductTemplate,
					out string path,
					doLocalize: false);

			// Remove drops only the first entry with each name.
			names.Remove(_Viewport);
			names.Remove(_Schedule);

			return names
				.Select(
					name =>
						{
							// These anonymous objects are read through dynamic, so their property
							// names must match _Name, _FullPath and the handler's sel.Path.
							return new
							{
								Name = name,
								Path = path,
								FullPath = Path.Combine(path, name)
							};
						})
				.ToList<dynamic>();
		} 

		void initAssemblyList(List<AssemblyInstance> assemblies)
		{
			lstAssemblies.DisplayMember = _AssemblyTypeName;

			lstAssemblies.Items.AddRange(assemblies.ToArray());
		}

		public string Template
		{
			get
			{
				string template = string.Empty;

				// SelectedValue is the FullPath; with no selection the result stays empty.
				if (cboTemplateSheet.SelectedIndex > -1)
				{
					template = cboTemplateSheet.SelectedValue as string;
				}

				return template;
			}
		}

		public ProductType ProductType
		{
			get
			{
				ProductType pt = ProductType.Unknown;

				if (cboProductType.SelectedIndex > -1)
				{
					pt = ListItemHelper<ProductType>.getValue(cboProductType.SelectedItem);
				}

				return pt;
			}
		}

		void btnShowHide_Click(object sender, EventArgs e)
		{
			// A width above 520 counts as expanded, so the click collapses it and hides the list;
			// otherwise 700 makes room for the list at x 480.
			if (Width > 520)
			{
				lstAssemblies.Visible = false;
				Width = 520;
			}
			else
			{
				lstAssemblies.Visible = true;
				Width = 700;
			}
		}

		void lstAssemblies_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (!(lstAssemblies.SelectedItem is AssemblyInstance ai))
			{
				return;
			}

			Document doc = ai.Document;
			
			CanvasDocument canvasDocument = CanvasDocument.GetInstance(doc);

			// When no canvas document is returned for the assembly's document, nothing is shown.
			canvasDocument?.ShowElements(ai);
		}

		void btnOK_Click(object sender, EventArgs e)
		{
			ItRecentlyUsed itRecentlyUsed = ItRecentlyUsed.getRecentlyUsedData();

			Dictionary<string, string> recUsed =
				itRecentlyUsed.getLiveDict(MruKeyName);
				
			// The enum name is stored so initMRU can parse it back with Enum.TryParse.
			recUsed[KeyLastProduktType] = this.ProductType.ToString();
			recUsed[KeyLastTemplate] = Template;
			
			itRecentlyUsed.saveRecentlyUsedData(true);
		}
    }
}
