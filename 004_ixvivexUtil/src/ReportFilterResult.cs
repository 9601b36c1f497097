namespace _ixvivex.Util
{
    /// <summary>
    /// Holds a single field name and value chosen in a report filter.
    /// </summary>
    public class ReportFilterResult
    {
        private string fieldValue;
        
        public string FieldValue
        {
            get { return fieldValue; }
            set { fieldValue = value; }
        }

        private string fieldName;

        public string FieldName
        {
            get { return fieldName; }
            set { fieldName = value; }
        }
        public void Clear() 
        {
            this.fieldValue = "";
            this.fieldName = "";
        }
        public bool Contains
        {
            get
            {
                // Values that were never assigned are null rather than empty, so a new instance
                // reports true until Clear is called.
                if (fieldValue != "" || fieldName != "")
                    return true;
                return false;
            }
        }
    }
    
}
