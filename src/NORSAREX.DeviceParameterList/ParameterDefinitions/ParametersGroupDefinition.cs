using System.Collections.Generic;
using NORSAREX.Base;
using NORSAREX.Globalization;

namespace NORSAREX.DeviceParamaterList.ParameterDefinitions
{
    /// <summary>
    /// Parameters Group Definition
    /// </summary>
    public class ParametersGroup
    {
        /// <summary>
        /// Gets the display name.
        /// </summary>
        /// <value>
        /// The display name.
        /// </value>
        public string DisplayName
        {
            // Looked up from the ParameterGroupName resource on every read, using Value as a
            // string key, so it follows any change to Value.
            get { return ConvertUtil.GetValueRemark(ParametersListRes.ParameterGroupName, Value.ToString(), true); }
        }

        /// <summary>
        /// Gets or sets the value.
        /// </summary>
        /// <value>
        /// The value.
        /// </value>
        public int Value { get; set; }

        /// <summary>
        /// Gets or sets the child parametereses.
        /// </summary>
        /// <value>
        /// The child parametereses.
        /// </value>
        public List<ParametersGroup> ChildParameterses
        {
            // The backing field starts as an empty list, so a group with no children reads as
            // empty rather than null.
            get { return childParameterses_; }
            set { childParameterses_ = value; }
        }

        /// <summary>
        /// The child parametereses_
        /// </summary>
        private List<ParametersGroup> childParameterses_ = new List<ParametersGroup>();
    }
}
