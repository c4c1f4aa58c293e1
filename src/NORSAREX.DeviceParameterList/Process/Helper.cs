using System;
using System.Collections.Generic;
using NORSAREX.DeviceParamaterList.ParameterDefinitions;
using NORSAREX.Enums;
using NORSAREX.Utilities;

namespace NORSAREX.DeviceParamaterList
{
    /// <summary>
    /// Helper class
    /// </summary>
    public static class Helper
    {
        /// <summary>
        /// Get Parameter List 
        /// </summary>
        /// <param name="content"></param>
        /// <returns></returns>
        public static List<ParameterDefinition> GetParameterDefinitionList(string content)
        {
            // The content must be XML for a list of ParameterDefinition.
            return XMLUtil.DeserializeXmlContent<List<ParameterDefinition>>(content);
        }

        /// <summary>
        /// Generate the Parameters Groups
        /// </summary>
        /// <param name="content"></param>
        /// <returns></returns>
        public static List<ParametersGroup> GenerateParametersGroups(string content)
        {
            return XMLUtil.DeserializeXmlContent<List<ParametersGroup>>(content);
        }

        /// <summary>
        /// Filter the data and return the list
        /// </summary>
        /// <param name="parametersList"></param>
        /// <param name="isShowingNonDefault"></param>
        /// <param name="selectedParametersGroupValue"></param>
        /// <param name="filterValue"></param>
        /// <returns></returns>
        public static List<ParameterDefinition> FilterParameters(List<ParameterDefinition> parametersList, bool isShowingNonDefault, int selectedParametersGroupValue, string filterValue)
        {
            // Filters run in this order: group, then non-default, then text. Each stage narrows
            // the previous result.
            var displayList = GroupParameters(parametersList, selectedParametersGroupValue);
            displayList = SelectAllOrDefaultParameters(displayList, isShowingNonDefault, selectedParametersGroupValue);
            // A null, empty or whitespace-only filter leaves the list unfiltered. Matching is a
            // case-insensitive substring test on ShortName or the decimal Index, so "12" matches
            // indexes 12 and 112.
            if (!string.IsNullOrWhiteSpace(filterValue))
                displayList = displayList.FindAll(p => p.ShortName.ToLower().Contains(filterValue.ToLower()) || p.Index.ToString().ToLower().Contains(filterValue.ToLower()));
            return displayList;
        }

        /// <summary>
        /// Filter the data by Group and return the list
        /// </summary>
        /// <param name="parametersList"></param>
        /// <param name="groupValue"></param>
        /// <returns></returns>
        static List<ParameterDefinition> GroupParameters(List<ParameterDefinition> parametersList, int groupValue)
        {
            // For AllParameters the caller's list itself is returned, not a copy. Any other group
            // yields a new list, which may be empty.
            if ((ParameterGroup)groupValue == ParameterGroup.AllParameters)
                return parametersList;
            return parametersList.FindAll(p => p.Group == groupValue);
        }

        /// <summary>
        /// Filter the data by displaying All Parameters or non default and return the list
        /// </summary>
        /// <param name="parametersList"></param>
        /// <param name="isShowingNonDefault"></param>
        /// <param name="selectedParametersGroupValue"></param>
        /// <returns></returns>
        static List<ParameterDefinition> SelectAllOrDefaultParameters(List<ParameterDefinition> parametersList, bool isShowingNonDefault, int selectedParametersGroupValue)
        {
            var displayList = GroupParameters(parametersList, selectedParametersGroupValue);
            if (isShowingNonDefault)
                return displayList.FindAll(p => !p.Value.Equals(p.Default));
            return displayList;
        }
    }
}
