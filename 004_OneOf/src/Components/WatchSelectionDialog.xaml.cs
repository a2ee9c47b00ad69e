/*
 * Lets the user pick a stored watch from a list or enter a new one, and hands the choice to the
 * caller through Result. On load it fills Watches from a read-only database scope and wires the
 * three buttons. New switches to the entry form with an empty NewWatch. Save stores that watch
 * before hiding the dialog. Cancel clears both choices. Properties notify bindings through Set.
 */
using CommunityToolkit.Mvvm.DependencyInjection;
using Microsoft.Xaml.Interactivity;
using OneOf.Core.Database;
using OneOf.Core.Models;
using OneOf.Core.Services;
using OneOf.Helpers;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Data;

namespace OneOf.Components
{
	public sealed partial class WatchSelectionDialog : ContentDialog, INotifyPropertyChanged
	{
		private readonly ILoggerService _logger;
		private readonly IWatchRepository _watchRepository;
		private readonly IDbContextScopeFactory _dbContextScopeFactory;
		private bool _isNewWatchFormVisible;
		private Watch _existingWatch;
		private Watch _newWatch;

		/// <summary>
		/// After New this is NewWatch, otherwise the selected ExistingWatch; after Cancel it is
		/// null in both cases.
		/// </summary>
		public Watch Result => 
			IsNewWatchFormVisible ? NewWatch : ExistingWatch;

		public bool IsNewWatchFormVisible
		{
			get => _isNewWatchFormVisible;
			set => Set(ref _isNewWatchFormVisible, value);
		}

		public Watch ExistingWatch
		{
			get => _existingWatch;
			set => Set(ref _existingWatch, value);
		}

		public WatchList Watches
		{
			get;
			private set;
		}

		public WatchSelectionDialog()
		{
			_logger = Ioc.Default.GetRequiredService<ILoggerService>();
			_watchRepository = Ioc.Default.GetRequiredService<IWatchRepository>();
			_dbContextScopeFactory = Ioc.Default.GetRequiredService<IDbContextScopeFactory>();
			Watches = new WatchList(_dbContextScopeFactory, _watchRepository, _logger);
			InitializeComponent();
		}

		public Watch NewWatch
		{
			get => _newWatch;
			set => Set(ref _newWatch, value);
		}

		private async void WatchSelectionDialog_Loaded(object sender, RoutedEventArgs e)
		{
			Watches.ClearUnique();

			IEnumerable<Watch> watches;
			using (IDbContextScope scope = _dbContextScopeFactory.CreateReadOnly())
			{
				watches = await _watchRepository.GetAsync();
			}
			foreach (Watch watch in watches)
				Watches.AddUnique(watch);
			NewButton.Click += NewButton_Click;
			CancelButton.Click += CancelButton_Click;
			SaveButton.Click += SaveButton_Click;
		}

		private async void SaveButton_Click(object sender, RoutedEventArgs e)
		{
			// A null NewWatch means an existing watch was picked, so nothing is written and the
			// dialog just closes.
			if (NewWatch != null)
			{
				using (IDbContextScope scope = _dbContextScopeFactory.Create())
				{
					await _watchRepository.CreateAsync(NewWatch);
					// The writable scope's SaveChangesAsync commits the create made inside it.
					await scope.SaveChangesAsync();
				}
			}
			Hide();
		}

		private void CancelButton_Click(object sender, RoutedEventArgs e)
		{
			// Nulling both makes Result null, which signals that nothing was chosen.
			ExistingWatch = null;
			NewWatch = null;
			Hide();
		}

		private void NewButton_Click(object sender, RoutedEventArgs e)
		{
			NewWatch = new Watch();
			IsNewWatchFormVisible = true;
		}

		private void Set<T>(ref T storage, T value, [CallerMemberName] string propertyName = null)
		{
			// Unchanged values, such as reselecting the same watch, raise no PropertyChanged.
			if (Equals(storage, value))
				return;

			storage = value;
			OnPropertyChanged(propertyName);
		}

		void OnPropertyChanged(string propertyName) =>
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));

		public event PropertyChangedEventHandler PropertyChanged;
	}
}
