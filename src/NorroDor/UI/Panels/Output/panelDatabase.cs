/*
 * Looks up real-world streets whose width is close to the current route's total width.
 * ReadFromDataStructure sums the section widths and bolds the search button when that sum differs
 * from the last width queried. A click posts that width as JSON to the configured URL. The
 * response handler sorts the returned streets by how far their width is from the queried width and
 * lists them in the current length unit. Selecting a listed street opens its web page. Handlers
 * are attached and detached together behind a flag, so changes the code makes itself don't
 * re-enter them.
 */
using DevExpress.XtraEditors;
using Newtonsoft.Json;
using NorroDor.DataStructures;
using NorroDor.Net;
using NorroDor.Units;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace NorroDor.UI.Panels.Output
{
	public partial class panelDatabase : XtraUserControl
	{
		public delegate void ValueChanged(object sender);
		public event ValueChanged onValueChanged;

		// Local variables ****************************************************
		private bool isEventsLinked = false;
		private AsyncHttpControl asyncHttpControl;
		private PHPSerializer phpSerializer;
		private const string databaseURL = "https://www.streetdatabase.example/api/api/street/search/";
		private double lastInputWidth;
		/// <summary>
		/// Taken from lastInputWidth at click time. It is the reference for sorting results and for
		/// deciding whether the button is bold.
		/// </summary>
		private double lastQueriedWidth;

		class DbStreetInformation
		{
			public string name = "";
			public double width;
			public string databasePageLink = "";
			public string city = "";
			public string country = "";
			public string widthString = "";
			public double deltaWidth;
			/// <summary>
			/// Any value from the JSON is overwritten after deserialization with |queried width −
			/// width|.
			/// </summary>
			public double deltaWidthAbs;

			public override string ToString()
			{
				return this.widthString + " " + this.name + " (" + this.city + ", " + this.country + ")";
			}
		}

		// Constructor ********************************************************
		public panelDatabase()
		{
			InitializeComponent();
			InitializePanels();
			asyncHttpControl = new AsyncHttpControl();
			phpSerializer = new PHPSerializer();
			LinkValueChangedEvents();
		}

		private void asyncHttpControl_OnHttpResponse(object sender, OnHttpResponseEventArgs e)
		{
			// Detached while the list is rebuilt, so clearing and resetting the selection cannot
			// fire SelectedIndexChanged and open a link.
			UnlinkValueChangedEvents();
			// Removing the bold marks the listed results as matching the queried width.
			cmdFindStreets.Font = new Font(cmdFindStreets.Font, FontStyle.Regular);
			lstStreets.BeginUpdate();
			lstStreets.Items.Clear();
			
			if (e.Error)
			{
				MessageBox.Show("Problem accessing the database:\r\n" + e.ResponseBody, "NorroDor - database error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		else
			{
				List<DbStreetInformation> dbStreetInformationList = new List<DbStreetInformation>();
				
				try
				{
					// Malformed JSON throws and is caught below, so the list stays empty and the
					// user sees the message.
					dbStreetInformationList = JsonConvert.DeserializeObject<List<DbStreetInformation>>(e.ResponseBody);

					foreach (DbStreetInformation dbStreetInformation in dbStreetInformationList)
					{
						dbStreetInformation.deltaWidthAbs = Math.Abs(lastQueriedWidth - dbStreetInformation.width);
					}

					// m is the value of one SI length unit in the current unit. With a factor of
					// 3.28, a width of 10 shows as "33" followed by the unit symbol.
					double m = UnitService.Instance.ConvertFromSI(1.0, "Length");
					string s = UnitService.Instance.GetCurrentSymbol("Length");
					
					// Closest first. With a queried width of 10 and widths 12, 9 and 7, the deltas
					// are 2, 1 and 3, so the order is 9, 12, 7.
					foreach (DbStreetInformation dbStreetInformation in dbStreetInformationList.OrderBy(o => o.deltaWidthAbs).ToList())
					{
						dbStreetInformation.widthString = (dbStreetInformation.width*m).ToString("0") + s;
						lstStreets.Items.Add(dbStreetInformation);
					}
					
				}
				catch (Exception ex)
				{
					MessageBox.Show("Problem with database response:\r\n" + ex.Message, "NorroDor - database error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
				
			}

			lstStreets.EndUpdate();
			lstStreets.SelectedIndex = -1;
			labelControl1.Focus();
			LinkValueChangedEvents();
		}

		// Initialize panel layout and inputs **********************************
		private void InitializePanels()
		{
		}

		// Link and unlink events on controls **********************************
		private void LinkValueChangedEvents()
		{
			// Without this guard, a second call would subscribe each handler again and run it
			// twice per event.
			if (isEventsLinked) { return; }

			cmdFindStreets.Click += CmdFindStreets_Click;
			this.asyncHttpControl.OnHttpResponse += this.asyncHttpControl_OnHttpResponse;
			this.lstStreets.SelectedIndexChanged += this.LstStreets_SelectedIndexChanged;
			isEventsLinked = true;
		}

		private void UnlinkValueChangedEvents()
		{
			if (!isEventsLinked) { return; }
			
			cmdFindStreets.Click -= CmdFindStreets_Click;
			this.asyncHttpControl.OnHttpResponse -= this.asyncHttpControl_OnHttpResponse;
			this.lstStreets.SelectedIndexChanged -= this.LstStreets_SelectedIndexChanged;
			isEventsLinked = false;
		}

		private void CmdFindStreets_Click(object sender, EventArgs e)
		{

			this.lastQueriedWidth = lastInputWidth;

			// The invariant culture keeps the decimal point a dot. "0.###" rounds to three places,
			// so 12.34567 gives {"width": 12.346}.
			string requestText = "{\"width\": " + lastQueriedWidth.ToString("0.###", System.Globalization.CultureInfo.InvariantCulture) + "}";

			this.asyncHttpControl.Post(Configuration.Configuration.Instance.RunTimeSettings.DatabaseURL.StringValue, requestText);
		}

		private void NotifyValueChanged(object sender, EventArgs e)
		{
			NotifyValueChanged(sender);
		}
		private void NotifyValueChanged(object sender)
		{
			if (onValueChanged != null) { onValueChanged(this); }
		}

		private void LstStreets_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (lstStreets.SelectedItem != null)
			{
				try
				{
					DbStreetInformation dbStreetInformation = lstStreets.SelectedItem as DbStreetInformation;
					// Only absolute http or https links reach Process.Start, and any failure there
					// is swallowed.
					if (dbStreetInformation != null)
						if (dbStreetInformation.databasePageLink != "" && IsWebLink(dbStreetInformation.databasePageLink)) { Process.Start(dbStreetInformation.databasePageLink); }
				}
				catch
				{

				}
				
			}
			
			// Resetting the selection re-enters this handler. SelectedItem is then null, so only
			// the reset and the focus run. This lets the same street be clicked again.
			lstStreets.SelectedIndex = -1;
			this.labelControl1.Focus();
		}

		private static bool IsWebLink(string link)
		{
			Uri pageUri;
			return Uri.TryCreate(link, UriKind.Absolute, out pageUri)
				&& (pageUri.Scheme == Uri.UriSchemeHttp || pageUri.Scheme == Uri.UriSchemeHttps);
		}

		// Write user inputs to datastructure.
		public void WriteToDataStructure(RouteData routeData)
		{
		}

		// Read settings from datastructure.
		public void ReadFromDataStructure(RouteData routeData)
		{
			UnlinkValueChangedEvents();
			// Recomputed from zero on each call. Sections of 3.5, 6 and 3.5 give 13.
			lastInputWidth = 0;

			foreach (RouteSectionData routeSectionData in routeData)
			{
				lastInputWidth += routeSectionData.Width;
			}
			routeData.TotalWidth();

			// Compares doubles exactly, so any change in the summed width bolds the button until
			// the next response.
			if (lastInputWidth != lastQueriedWidth && !cmdFindStreets.Font.Bold){
				cmdFindStreets.Font = new Font(cmdFindStreets.Font, FontStyle.Bold);
			}

			LinkValueChangedEvents();
		}
	}
}
