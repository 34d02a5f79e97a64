using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using ValroDor.Client.Proxy.DataServiceProxy;
using ValroDor.Client.WPF.CommonDialogs;
using ValroDor.RiskCalculation.Assemblies.RCC;
using ValroDor.RiskManagement.Domain;
using Galretor.Controls.Utilities;
using System.Windows;
using System.Windows.Controls;
using System.Collections.ObjectModel;
using System.Threading;
using System.ServiceModel;
using System.Windows.Threading;

namespace ValroDor.Controls.WPF.Maps.Alarms
{
	/// <summary>
	/// Interaction logic for MapAlarmSelecter.xaml
	/// </summary>
	public partial class MapAlarmSelecter : UserControl, INotifyPropertyChanged, IDialog
	{
		/// <summary>
		///	flag reflecting the state of the window
		/// </summary>
		private bool loading = false;
		/// <summary>
		/// dispatcher to interact with ui thread
		/// </summary>
		private Dispatcher uiDispatcher;

		/// <summary>
		/// property changed event
		/// </summary>
		private PropertyChangedEventHandler propertyChanged;
		/// <summary>
		/// the risks available to me selected
		/// </summary>
		public ObservableCollection<RiskContainer> ExistingRisks
		{ get; set; }
		/// <summary>
		/// the selected risks.
		/// </summary>
		public IList<Risk> SelectedRisks
		{ get; set; }

		/// <summary>
		/// Is fetching new data.
		/// </summary>
		public bool Loading
		{
			get
			{
				return this.loading;
			}
			set
			{
				// Notifies only on an actual change, so bindings get one notification per
				// transition.
				if (this.loading != value)
				{
					this.loading = value;
					this.OnPropertyChanged("Loading");
				}
			}
		}

		/// <summary>
		/// Dialog selected event
		/// </summary>
		/// <param name="value"></param>
		private void dialogResults(bool value)
		{
			// Copying to a local keeps a concurrent unsubscribe from nulling the delegate between
			// the check and the call.
			Action<bool> handler = dialogResultHandler;
			if (handler != null) handler(value);
		}
		private Action<bool> dialogResultHandler;
		/// <summary>
		/// Selected alarm layer configuration
		/// </summary>
		public AlarmLayerConfiguration Config
		{ get; set; }
		/// <summary>
		/// Model constructor
		/// </summary>
		public MapAlarmSelecter()
		{
			InitializeComponent();
			this.Config = new AlarmLayerConfiguration();
			// The XAML bindings resolve against this control's own properties.
			this.DataContext = this;
			this.ExistingRisks = new ObservableCollection<RiskContainer>();
			// Captures the dispatcher of the constructing thread, so the control must be built on
			// the UI thread for the worker to marshal back to it.
			this.uiDispatcher = Dispatcher.CurrentDispatcher;
		}

		/// <summary>
		/// starts a separated thread to update the risks list 
		/// </summary>
		public void UpdateRisks()
		{
			// Set before the thread starts, so the busy state shows at once.
			this.Loading = true;
			// a thread to manipulate partial data
			Thread worker = new Thread(this.updateRisks);
			worker.Start();
		}

		/// <summary>
		/// worker thread action.
		/// </summary>
		private void updateRisks()
		{
			// Runs on the worker thread so the blocking service call stays off the UI thread.
			// A new client is used for each fetch, since a closed channel cannot be reopened.
			DataServiceClient client = new DataServiceClient();
			try
			{
				var newList = client.GetRisks();
				client.Close();
				// The query is deferred, so the containers are created when it is enumerated inside
				// the dispatched action, on the UI thread. Every risk starts unselected.
				IEnumerable<RiskContainer> fetched = (from p in newList
													  select new RiskContainer()
													  {
														  ContainedRisk = p,
														  Selected = false
													  });
				Action epa = () => 
				{
					// A new collection replaces the old one, so ItemsSource has to be reassigned. The
					// grid belongs to the UI thread, so this must go through the dispatcher.
					this.ExistingRisks = new ObservableCollection<RiskContainer>(fetched);
					this.mainGrid.ItemsSource = this.ExistingRisks;
				};
				// Invoke is synchronous, so Loading turns false only after the grid holds the new
				// rows.
				this.uiDispatcher.Invoke(epa);
			}
			catch (CommunicationException)
			{
				client.Abort();
			}
			catch (TimeoutException)
			{
				client.Abort();
			}
			finally
			{
				this.Loading = false;
			}
		}


		#region INotifyPropertyChanged Members
		private void OnPropertyChanged(string propertyName)
		{
			PropertyChangedEventHandler handler = this.propertyChanged;
			if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
		}

		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
		{
			// Lock-free subscribe: retries until no other thread has swapped the delegate between
			// the read and the CompareExchange.
			add
			{
				PropertyChangedEventHandler handler = this.propertyChanged;
				PropertyChangedEventHandler expected;
				do
				{
					expected = handler;
					PropertyChangedEventHandler updated = (PropertyChangedEventHandler)Delegate.Combine(expected, value);
					handler = Interlocked.CompareExchange<PropertyChangedEventHandler>(ref this.propertyChanged, updated, expected);
				}
				while (handler != expected);
			}
			remove
			{
				PropertyChangedEventHandler handler = this.propertyChanged;
				PropertyChangedEventHandler expected;
				do
				{
					expected = handler;
					PropertyChangedEventHandler updated = (PropertyChangedEventHandler)Delegate.Remove(expected, value);
					handler = Interlocked.CompareExchange<PropertyChangedEventHandler>(ref this.propertyChanged, updated, expected);
				}
				while (handler != expected);
			}
		}

		#endregion

		#region IDialog Members

		public event Action<bool> DialogResult
		{
			add
			{
				Action<bool> handler = this.dialogResultHandler;
				Action<bool> expected;
				do
				{
					expected = handler;
					Action<bool> updated = (Action<bool>)Delegate.Combine(expected, value);
					handler = Interlocked.CompareExchange<Action<bool>>(ref this.dialogResultHandler, updated, expected);
				}
				while (handler != expected);
			}
			remove
			{
				Action<bool> handler = this.dialogResultHandler;
				Action<bool> expected;
				do
				{
					expected = handler;
					Action<bool> updated = (Action<bool>)Delegate.Remove(expected, value);
					handler = Interlocked.CompareExchange<Action<bool>>(ref this.dialogResultHandler, updated, expected);
				}
				while (handler != expected);
			}
		}
		/// <summary>
		/// not used
		/// </summary>
		/// <param name="result"></param>
		public void Return(bool result)
		{
		}

		#endregion


		#region UI methods

		/// <summary>
		/// accept the configuration
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Ok_Click(object sender, RoutedEventArgs e)
		{
			// The checkbox binding updates on PropertyChanged, so every tick is already in
			// Selected here. If nothing is checked, the list is empty, not null.
			this.SelectedRisks = (from p in this.ExistingRisks 
								  where p.Selected == true
								  select p.ContainedRisk).ToList<Risk>();
			// SelectedRisks is assigned before the result is raised, so handlers can read it.
			this.dialogResults(true);
		}
		/// <summary>
		/// cancel the dialog
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void cancel_Click(object sender, RoutedEventArgs e)
		{
			this.dialogResults(false);
		}

		#endregion

	}
}
