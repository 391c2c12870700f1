using System;
using System.Linq.Expressions;

namespace Rocket.Windows.Framework
{
    ///<summary>
    ///Interface for Data GridView to provider loading 
    ///</summary>
    public interface IGridView<V>
    {
        ///<summary>
        ///Load full data
        ///</summary>
        void LoadData();

        ///<summary>
        ///Filter data, then load 
        ///</summary>
        ///<param name="filterExpression"></param>
        void LoadData<D>(Expression<Func<D, bool>> filterExpression) where D : class;

        ///<summary>
        ///Whether gridview is loaded automaticly when the contianer is loaded
        ///</summary>
        bool LoadWhenStart { get; set; }

        ///<summary>
        ///Whether to display SearchOption, if TRUE, only key-value gridview returns
        ///</summary>
        bool HideSearchOption { get; set; }
    }
}
