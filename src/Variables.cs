/*
 * Holds the inline QA task setting keys; GetTaskSetting in frmInlineQA uses the same strings as
 * literals, so renaming a key means changing both places.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace InlineQA
{
	// Task module defines the constant
	internal sealed class Variables
	{
        public const string IQA_CHECK = "";
        public const string IQA_USE_CUSTOM_SP = "USECUSTOMSP";
        public const string IQA_CUSTOM_SP_NAME = "SPNAME";
        public const string IQA_UNIT_COUNT = "UNITCOUNT";
        public const string IQA_INTERVAL = "INTERVAL";
        public const string IQA_PART_BASED = "PARTBASED";
        public const string IQA_PROBABILITY = "PROBABILITY";
	}

}
