/*
 * A button that places itself in the grid cell named from a number and, when clicked, removes
 * itself along with that column and row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace NameBasedGrid.Examples.Dynamic
{
    internal class RemoveButton : Button
    {
        private readonly NameBasedGrid owner;
        private readonly string column;
        private readonly string row;
        /// <summary>
        /// Adds itself to the owner's children at once, so callers need not keep the instance.
        /// </summary>
        public RemoveButton(NameBasedGrid owner, long number)
        {
            if (owner == null) throw new ArgumentNullException("owner");

            this.owner = owner;
            this.column = "c" + number;
            this.row = "r" + number;

            NameBasedGrid.SetColumn(this, this.column);
            NameBasedGrid.SetRow(this, this.row);
            this.Content = number;

            owner.Children.Add(this);
        }

        protected override void OnClick()
        {
            this.owner.Children.Remove(this);
            // First throws if no definition has the name, so the c and r definitions for this
            // number must exist before a click.
            this.owner.ColumnDefinitions.Remove(this.owner.ColumnDefinitions.First(cr => cr.Name == this.column));
            this.owner.RowDefinitions.Remove(this.owner.RowDefinitions.First(cr => cr.Name == this.row));
            // Click handlers run only after the cell's column and row are gone.
            base.OnClick();
        }
    }
}
