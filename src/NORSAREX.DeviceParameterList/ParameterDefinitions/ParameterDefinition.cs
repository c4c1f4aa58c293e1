using System;

namespace NORSAREX.DeviceParamaterList.ParameterDefinitions
{
    /// <summary>
    /// Parameter Definition
    /// </summary>
    public class ParameterDefinition
    {
        /// <summary>
        /// Parameter Index
        /// </summary>
        public int Index { get; set; }

        /// <summary>
        /// Short Name
        /// </summary>
        public string ShortName { get; set; }

        /// <summary>
        /// Description
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// LCCIPObjectAttribute
        /// </summary>
        public int LCCIPObjectAttribute { get; set; }

        /// <summary>
        /// SysInfoCIPFilePosition
        /// </summary>
        public int SysInfoCIPFilePosition { get; set; }

        /// <summary>
        /// CIPObject
        /// </summary>
        public string CIPObject { get; set; }

        /// <summary>
        /// Default
        /// </summary>
        public string Default { get; set; }

        /// <summary>
        /// MinValue
        /// </summary>
        public string MinValue { get; set; }

        /// <summary>
        /// MaxValue
        /// </summary>
        public string MaxValue { get; set; }

        /// <summary>
        /// DataType
        /// </summary>
        public string DataType { get; set; }

        /// <summary>
        /// Value
        /// </summary>
        public string Value { get; set; }

        /// <summary>
        /// Group
        /// </summary>
        public int Group { get; set; }

        /// <summary>
        /// Display Name: Index_ShortName
        /// </summary>
        public string DisplayName { get; set; }

        /// <summary>
        /// Data Type with Full Namespace 
        /// </summary>
        public string DataTypeFullName { get; set; }

        /// <summary>
        /// Config Object Key
        /// </summary>
        public string ConfigObjectKey { get; set; }

        /// <summary>
        /// Class Type
        /// </summary>
        public string ClassType { get; set; }
    }
}
