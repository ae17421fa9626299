// Stand-in for DevExpress.Data.Filtering (criteria): the parser and evaluator come with the XPO store.
using System;

namespace DevExpress.Data.Filtering
{
    public abstract class CriteriaOperator
    {
        public static CriteriaOperator Parse(string criteria, params object[] parameters)
        {
            throw new NotImplementedException();
        }
    }

    public class BinaryOperator : CriteriaOperator
    {
        public BinaryOperator(string propertyName, object value, BinaryOperatorType type)
        {
            PropertyName = propertyName;
            Value = value;
            OperatorType = type;
        }

        public string PropertyName { get; }
        public object Value { get; }
        public BinaryOperatorType OperatorType { get; }
    }

    public enum BinaryOperatorType
    {
        Equal
    }
}
