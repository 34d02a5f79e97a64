/*
 * Holds the selectable map backgrounds and the user's current choice as a bindable dialog model.
 * The constructor fills BackGrounds with a fixed list and preselects the first entry;
 * SetBackground moves the selection to the entry for a given MapType. ShowDialog sets
 * DisplayDialog to true. The Ok and Cancel commands both go through dialogresult, which calls the
 * DialogResult subscribers with true or false and then sets DisplayDialog back to false.
 * Subscriptions to both events are changed with compare-exchange loops.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using GMap.NET;
using Galretor.Controls.Utilities;
using Microsoft.Practices.Composite.Wpf.Commands;

namespace ValroDor.Controls.WPF.Maps
{
	public class MapBackGroundSelectorModel : INotifyPropertyChanged, IDialog
	{
		/// <summary>
		/// Backs DisplayDialog; true while the view is meant to show the selector.
		/// </summary>
		private bool displayDialog;
		private Visibility dialogVisible;
		private MapBackGroundTypeContainer selectedBackGround;
		private PropertyChangedEventHandler propertyChanged;
		private Action<bool> dialogResultHandler;


		/// <summary>
		/// Property focused on saved the issued objects
		/// </summary>
		public ObservableCollection<MapBackGroundTypeContainer> BackGrounds { get; set; }

		/// <summary>
		/// Property accepted from the user
		/// </summary>
		public MapBackGroundTypeContainer SelectedBackGround
		{
			get
			{
				return this.selectedBackGround;
			}
			// The setter raises the change notification on every assignment, even when the same
			// value is set again.
			set
			{
				this.selectedBackGround = value;
				this.OnPropertyChanged("SelectedBackGround");
			}
		}
		/// <summary>
		/// Display the formulary on GUI
		/// </summary>
		public bool DisplayDialog
		{
			get
			{
				return this.displayDialog;
			}
			set
			{
				this.displayDialog = value;
				this.OnPropertyChanged("DisplayDialog");
			}
		}
		/// <summary>
		/// command executed when user accept the correlated pass PassOperation issued by user
		/// </summary>
		public DelegateCommand<object> Ok { get; private set; }
		/// <summary>
		/// command executed when user Cancel the current operation
		/// </summary>
		public DelegateCommand<object> Cancel { get; private set; }

		public MapBackGroundSelectorModel()
		{
			this.BackGrounds = new ObservableCollection<MapBackGroundTypeContainer>();

			// Order matters: the first entry, with no background, is the default chosen by the
			// constructor and by SetBackground when no entry matches.
			this.BackGrounds.Add(new MapBackGroundTypeContainer(MapType.None, "No Background"));
			this.BackGrounds.Add(new MapBackGroundTypeContainer(MapType.GoogleMap, "Google map"));
			this.BackGrounds.Add(new MapBackGroundTypeContainer(MapType.GoogleSatellite, "Google satelite"));
			this.BackGrounds.Add(new MapBackGroundTypeContainer(MapType.GoogleHybrid, "Google hybrid"));
			this.BackGrounds.Add(new MapBackGroundTypeContainer(MapType.GoogleTerrain, "Google terrain"));
			this.BackGrounds.Add(new MapBackGroundTypeContainer(MapType.BingMap, "Bing map"));
			this.BackGrounds.Add(new MapBackGroundTypeContainer(MapType.BingSatellite, "Bing satelite"));
			this.BackGrounds.Add(new MapBackGroundTypeContainer(MapType.BingHybrid, "Bing Hybrid"));
			this.BackGrounds.Add(new MapBackGroundTypeContainer(MapType.OpenSeaMapHybrid, "Open sea map"));

			this.BackGrounds.Add(new MapBackGroundTypeContainer(MapType.OpenStreetMap, "OpenStreet map"));
			this.BackGrounds.Add(new MapBackGroundTypeContainer(MapType.OpenStreetMapSurferTerrain, "OpenStreet map terrain"));

			this.Ok = new DelegateCommand<object>(this.okCommand);
			this.Cancel = new DelegateCommand<object>(this.cancelCommand);

			// No one can have subscribed yet, so this notification reaches no handler.
			this.SelectedBackGround = this.BackGrounds.First();

		}

		public void SetBackground(MapType tp)
		{
			// Matches on Tipe, and the first match wins. For example,
			// SetBackground(MapType.BingMap) selects the sixth entry, "Bing map", while a type not
			// in the list falls back to the first entry.
			var filtered = from p in this.BackGrounds where p.Tipe == tp select p;
			if (filtered.Count() > 0)
				this.SelectedBackGround = filtered.First();
			else
				this.SelectedBackGround = this.BackGrounds.First();
		
		}


		public void ShowDialog()
		{
			this.DisplayDialog = true;
		}


		#region command feedback
		/// <summary>
		/// Operation accepted.
		/// </summary>
		/// <param name="obj"></param>
		private void okCommand(object obj)
		{
			this.dialogresult(true);
			this.OnPropertyChanged("DisplayDialog");
		}
		/// <summary>
		/// operation canceled
		/// </summary>
		/// <param name="obj"></param>
		private void cancelCommand(object obj)
		{
			this.dialogresult(false);
			this.OnPropertyChanged("DisplayDialog");
		}


		/// <summary>
		/// opreation result.
		/// </summary>
		/// <param name="result"></param>
		private void dialogresult(bool result)
		{
			// The handler is copied to a local so that a concurrent unsubscribe cannot clear the
			// field between the null check and the call. Subscribers run before DisplayDialog
			// turns false, so they still see the dialog as shown.
			Action<bool> handler = this.dialogResultHandler;
			if (handler != null) handler(result);
			this.DisplayDialog = false;
		}
		#endregion

		#region INotifyPropertyChanged Members

		public virtual event PropertyChangedEventHandler PropertyChanged
		{
			add
			{
				// Reads the current delegate list and builds the combined list. CompareExchange
				// stores it only if the field still holds the value that was read; otherwise the
				// loop retries with the value it got back, so concurrent adds are not lost.
				PropertyChangedEventHandler handler = this.propertyChanged;
				PropertyChangedEventHandler expected;
				do
				{
					expected = handler;
					PropertyChangedEventHandler updated = (PropertyChangedEventHandler)Delegate.Combine(expected, value);
					handler = System.Threading.Interlocked.CompareExchange<PropertyChangedEventHandler>(ref this.propertyChanged, updated, expected);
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
					handler = System.Threading.Interlocked.CompareExchange<PropertyChangedEventHandler>(ref this.propertyChanged, updated, expected);
				}
				while (handler != expected);
			}
		}
		/// <summary>
		/// Virtual so derived models can change how notifications are raised. It reads the field
		/// once into a local for the same reason as dialogresult.
		/// </summary>
		protected virtual void OnPropertyChanged(string propertyName)
		{
			PropertyChangedEventHandler handler = this.propertyChanged;
			if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
		}
		#endregion
		#region IDialog Members

		/// <summary>
		/// Uses the same lock-free add and remove loop as PropertyChanged, here on
		/// dialogResultHandler.
		/// </summary>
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
					handler = System.Threading.Interlocked.CompareExchange<Action<bool>>(ref this.dialogResultHandler, updated, expected);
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
					handler = System.Threading.Interlocked.CompareExchange<Action<bool>>(ref this.dialogResultHandler, updated, expected);
				}
				while (handler != expected);
			}
		}

		/// <summary>
		/// Does nothing. Results leave this model only through the DialogResult event.
		/// </summary>
		public void Return(bool result)
		{
		}

		#endregion
	}


}
