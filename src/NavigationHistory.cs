/*
 * Keeps a back-navigation history of views as a linked list, with a pointer to the node of the
 * view on screen. Add moves a view to just after the current one and drops any earlier entry for
 * it, so a view appears in the list at most once. Replace swaps the view held by the current node,
 * and GoBack moves the pointer to the previous node without removing anything after it. GetCurrent
 * returns null until the first view is added.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CarroDeLaCompra.Views;

namespace CarroDeLaCompra
{
    internal class NavigationHistory
    {
        /// <summary>
        /// Views in visiting order; entries after the current node are kept when going back.
        /// </summary>
        private LinkedList<IView> viewList;
        /// <summary>
        /// Node of the view on screen; null only before the first Add or Replace.
        /// </summary>
        private LinkedListNode<IView> current;

        public NavigationHistory()
        {
            this.viewList = new LinkedList<IView>();
        }

        public void Add(IView view)
        {
            // The view on screen stays where it is, so the history is left whole.
            if (this.current != null && this.current.Value == view)
            {
                return;
            }

            // Taking out the old entry lets the view move to its new place. For example, with
            // history A, B and current B, adding A gives B, A with A current, so GoBack returns to
            // B.
            if (this.viewList.Contains(view) && this.viewList.Count > 0)
            {
                this.viewList.Remove(view);
            }

            if (current == null || this.viewList.Count == 0)
            {
                // On the first add the list starts with this view.
                this.viewList.AddFirst(view);
                this.current = this.viewList.First;
            }
            else
            {
                if (this.current.Value != view)
                    this.current = this.viewList.AddAfter(this.current, view);
            }

        }

        /// <summary>
        /// The view takes the current one's place, so going back skips the view it replaced.
        /// </summary>
        public void Replace(IView view)
        {
            if (this.current == null)
            {
                this.Add(view);
            }
            else if (this.current.Value != view)
            {
                // An earlier entry for the incoming view is dropped, so the view is still listed
                // only once.
                this.viewList.Remove(view);
                this.current.Value = view;
            }
        }

        public IView GetCurrent()
        {
            return this.current == null ? null : this.current.Value;
        }

        public void GoBack()
        {
            // Needs a current view, so something must have been added first; at the first entry
            // the pointer stays where it is.
            LinkedListNode<IView> previous = this.current.Previous;
            if (previous != null)
            {
                this.current = previous;
            }
        }

    }
}
