/*
 * Declares the delegate type for handlers taking a sender and CategoryHistoryLogEventArgs.
 */
using System;

using formsview.models.eventdatastore;

namespace formsview.views.custom.controls.carecenter
{
    public delegate void CategoryHistoryLogEventHandler(Object sender, CategoryHistoryLogEventArgs e);
}
