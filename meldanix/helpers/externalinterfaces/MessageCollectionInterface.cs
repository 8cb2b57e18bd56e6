/*
 * Returns support messages and new messages as lists, and each call also takes a reload delegate.
 */
using System;
using System.Collections.Generic;

namespace meldanix.helpers.externalinterfaces
{
    public interface MessageCollectionInterface
    {

        List<ISummarizableMessage> GetAllSupportMessages(ExecuteOperationDelegate onReload);

        [Obsolete]
        List<ISummarizableMessage> GetAllNewMessages(ExecuteOperationDelegate onReload);
    }
}
