using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Input;
using NORSAREX.Base;
using NORSAREX.DeviceParamaterList.ParameterDefinitions;
using NORSAREX.Device.Interfaces.Reporting;
using NORSAREX.Device.Services;
using NORSAREX.Dialogs;
using NORSAREX.Enums;
using NORSAREX.Globalization;
using NORSAREX.Logger;
using NORSAREX.Utilities;
using NORSAREX.Utilities.Reporting;
using NORSAREX.WpfBase;

namespace NORSAREX.DeviceParamaterList.ViewMode
{
    /// <summary>
    /// Parameters List VM
    /// </summary>
    public class ParametersListVM : ViewModelBase
    {
        /// <summary>
        /// Number Column Index
        /// </summary>
        private const int NumberColumnIndex = 0;

        /// <summary>
        /// Name Column Index
        /// </summary>
        private const int NameColumnIndex = 1;

        /// <summary>
        /// Value Column Index
        /// </summary>
        private const int ValueColumnIndex = 2;

        /// <summary>
        /// Default column index
        /// </summary>
        private const int DefaultColumnIndex = 3;

        /// <summary>
        /// Min Value Column Index
        /// </summary>
        private const int MinValueColumnIndex = 4;

        /// <summary>
        /// Max Value Column Index
        /// </summary>
        private const int MaxValueColumnIndex = 5;

        /// <summary>
        /// Data Type Column Index
        /// </summary>
        private const int DataTypeColumnIndex = 6;

        /// <summary>
        /// Column Count
        /// </summary>
        private const int ColumnCount = 7;

        /// <summary>
        /// The parameters_
        /// </summary>
        private List<ParameterDefinition> parameters_;

        /// <summary>
        /// Is Showing Non-Default
        /// </summary>
        private bool isShowingNonDefault_;

        /// <summary>
        /// Selected Parameters Value
        /// </summary>
        private ParametersGroup selectedParametersGroup_;

        /// <summary>
        /// The parameters groups_
        /// </summary>
        private List<ParametersGroup> parametersGroups_ = new List<ParametersGroup>();

        /// <summary>
        /// The filter value_
        /// </summary>
        private string filterValue_ = string.Empty;

        /// <summary>
        /// The report command_
        /// </summary>
        private DelegateCommand reportCommand_;

        /// <summary>
        /// Parameters List View Model
        /// </summary>
        /// <param name="deviceId"></param>
        /// <param name="parametersList"></param>
        public ParametersListVM(int deviceId, List<ParameterDefinition> parametersList)
            : base(deviceId)
        {
            // ParametersList must be set before a group is selected, because selecting a group
            // filters ParametersList.
            ParametersList = parametersList;
            // Until a group is selected below, this is the same list instance as ParametersList,
            // unfiltered.
            DisplayParametersList = parametersList;
            // The groups must be filled before the first one is read. An empty group list makes
            // the [0] index throw ArgumentOutOfRangeException.
            ParametersGroups = Helper.GenerateParametersGroups(ParameterRes.ParameterGroup);
            // The backing field is still null here, so the setter always runs and builds the first
            // filtered list.
            SelectedParametersGroup = ParametersGroups[0];
        }

        /// <summary>
        /// Gets or sets the parameters groups.
        /// </summary>
        /// <value>
        /// The parameters groups.
        /// </value>
        public List<ParametersGroup> ParametersGroups
        {
            get
            {
                return parametersGroups_;
            }
            set
            {
                // List<T> does not override Equals, so this compares references. A new list
                // holding the same groups still raises the change.
                if (!Equals(value, parametersGroups_))
                {
                    parametersGroups_ = value;
                    OnPropertyChanged("ParametersGroups");

                }
            }
        }

        /// <summary>
        /// Gets the display parameters list.
        /// </summary>
        /// <value>
        /// The display parameters list.
        /// </value>
        public List<ParameterDefinition> DisplayParametersList
        {
            // The setter raises no change event, so every place that assigns it raises
            // "DisplayParametersList" itself.
            get;
            private set;
        }

        /// <summary>
        /// Parameters
        /// </summary>
        public List<ParameterDefinition> ParametersList
        {
            get
            {
                return parameters_;
            }
            set
            {
                // Assigning a new list does not refilter DisplayParametersList. The shown list
                // changes on the next group, flag or filter change.
                if (ReferenceEquals(value, parameters_))
                {
                    return;
                }

                parameters_ = value;
                OnPropertyChanged("ParametersList");
            }
        }

        /// <summary>
        /// Is Showing Non-Default
        /// </summary>
        public bool IsShowingNonDefault
        {
            get
            {
                return isShowingNonDefault_;
            }
            set
            {
                if (isShowingNonDefault_ != value)
                {
                    isShowingNonDefault_ = value;
                    // Every refilter passes all three criteria, so the group, the non-default flag
                    // and the filter text always apply together. The list is rebuilt before the
                    // notifications, so handlers read the new one.
                    DisplayParametersList = Helper.FilterParameters(ParametersList, IsShowingNonDefault, SelectedParametersGroup.Value, FilterValue);
                    OnPropertyChanged("DisplayParametersList");
                    OnPropertyChanged("IsShowingNonDefault");
                }
            }
        }

        /// <summary>
        /// Selected Parameters Value
        /// </summary>
        private ParametersGroup SelectedParametersGroup
        {
            get
            {
                return selectedParametersGroup_;
            }
            set
            {
                // A different instance, or the first assignment, refilters. Assigning the current
                // instance again does nothing.
                if (selectedParametersGroup_ == null || !ReferenceEquals(selectedParametersGroup_, value))
                {
                    selectedParametersGroup_ = value;
                    // The group must not be null, because its Value is read to filter.
                    DisplayParametersList = Helper.FilterParameters(ParametersList, IsShowingNonDefault, SelectedParametersGroup.Value, FilterValue);
                    // This announces the public SelectedParameter, which shows this group's
                    // DisplayName. This property itself is private and raises no event under its
                    // own name.
                    OnPropertyChanged("SelectedParameter");
                    OnPropertyChanged("DisplayParametersList");
                }
            }
        }
        
        /// <summary>
        /// Gets the name of the selected group.
        /// </summary>
        /// <value>
        /// The name of the selected group.
        /// </value>
        public string SelectedParameter
        {
            get { return SelectedParametersGroup.DisplayName; }
        }

        /// <summary>
        /// Gets or sets the filter value.
        /// </summary>
        /// <value>
        /// The filter value.
        /// </value>
        public string FilterValue
        {
            get
            {
                return filterValue_;
            }
            set
            {
                // The comparison is ordinal, so the same text does nothing while a change of case
                // alone refilters.
                if (filterValue_ != value)
                {
                    filterValue_ = value;
                    DisplayParametersList = Helper.FilterParameters(ParametersList, IsShowingNonDefault, SelectedParametersGroup.Value, FilterValue);
                    OnPropertyChanged("DisplayParametersList");
                }
            }
        }

        /// <summary>
        /// Sets the new group.
        /// </summary>
        /// <param name="newGroup">The new group.</param>
        public void SetSelectedGroup(ParametersGroup newGroup)
        {
            SelectedParametersGroup = newGroup;
        }

        /// <summary>
        /// Gets the report command.
        /// </summary>
        /// <value>
        /// The report command.
        /// </value>
        public ICommand ReportCommand
        {
            get
            {
                // The command is built on first read and then reused, so bindings always get the
                // same instance.
                return reportCommand_ ??
                       (reportCommand_ = new DelegateCommand((param) =>
                       {
                           ReportParameters();
                       }));
            }
        }

        /// <summary>
        /// Reports the parameters shown
        /// </summary>
        void ReportParameters()
        {
            ReportingOption reportingOption;
            var reportingContent = new ReportingContent();
            // A report is made only when the dialog returns OK and gives an option.
            if (ReportingOptionDialog.ShowDialog(out reportingOption) == System.Windows.Forms.DialogResult.OK)
            {
                if (reportingOption == null) return;
                // The table is built from DisplayParametersList at this moment, so the report
                // holds exactly the rows on screen.
                reportingContent.Generate(reportingOption, GenerateReportingData());

                IReportingGenerator reportGenerator;

                // Only Word is handled. Any other output type throws out of the command after the
                // table is built.
                if (reportingOption.OutputType == OutputType.Word)
                    reportGenerator = new WordGenerator(reportingOption);
                else
                    throw new System.NotImplementedException("Not supporting document type.");

                // A false result shows a message. Exceptions from the generator are not caught
                // here.
                if (!reportGenerator.Generate(reportingContent.Content))
                    LcMessageBox.Show(ReportingRes.WordCannotBeCreated);
            }
        }

        /// <summary>
        /// Generate the Reporting Data
        /// </summary>
        /// <returns></returns>
        public TableData GenerateReportingData()
        {
            LcLogger.DebugFormat(ToString(), "GenerateTableData");
            // ColumnCount (7) must stay one more than the highest column index
            // (DataTypeColumnIndex, 6), since every row's cells are set through those indices.
            var resourceTable = new TableData(ColumnCount, BordersStyle.None);
            // The title row comes first, then one row per shown parameter in display order. For
            // two shown parameters the table has three rows.
            GenerateReportingTitle(resourceTable);
            GenerateReportingData(resourceTable);
            return resourceTable;
        }

        /// <summary>
        /// Generate Reporting Title
        /// </summary>
        /// <param name="resourceTable">The resource table.</param>
        private void GenerateReportingTitle(TableData resourceTable)
        {
            var row = resourceTable.AddRow();
            row[NumberColumnIndex].Data = new TextData { ReportText = ParametersListRes.NumberColumnHeader };
            row[NameColumnIndex].Data = new TextData { ReportText = ParametersListRes.NameColumnHeader };
            row[ValueColumnIndex].Data = new TextData { ReportText = ParametersListRes.ValueColumnHeader };
            row[DefaultColumnIndex].Data = new TextData { ReportText = ParametersListRes.DefaultColumnHeader };
            row[MinValueColumnIndex].Data = new TextData { ReportText = ParametersListRes.MinValueColumnHeader };
            row[MaxValueColumnIndex].Data = new TextData { ReportText = ParametersListRes.MaxValueColumnHeader };
            row[DataTypeColumnIndex].Data = new TextData { ReportText = ParametersListRes.DataTypeColumnHeader };
        }

        /// <summary>
        /// Generate Reporting Data
        /// </summary>
        /// <param name="resourceTable">The resource table.</param>
        void GenerateReportingData(TableData resourceTable)
        {
            // These use the same column constants as the title row, so headers and values line up.
            foreach (var parameter in DisplayParametersList)
            {
                var row = resourceTable.AddRow();
                row[NumberColumnIndex].Data = new TextData { ReportText = parameter.Index.ToString() };
                row[NameColumnIndex].Data = new TextData { ReportText = parameter.ShortName };
                row[ValueColumnIndex].Data = new TextData { ReportText = parameter.Value };
                row[DefaultColumnIndex].Data = new TextData { ReportText = parameter.Default };
                row[MinValueColumnIndex].Data = new TextData { ReportText = parameter.MinValue };
                row[MaxValueColumnIndex].Data = new TextData { ReportText = parameter.MaxValue };
                row[DataTypeColumnIndex].Data = new TextData { ReportText = parameter.DataType };
            }
        }
    }
}
