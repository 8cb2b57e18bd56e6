/*
 * Pairs a display style with an optional action item status. Keys are ordered first by the style's
 * Name using string CompareTo, then by status, and the > operator is defined through <.
 */
using System;
using meldanix.helpers.externalinterfaces;
using meldanix.models.scriptlet.external;


namespace meldanix.models.scriptlet.loader
{
    struct BodyHtmlKey
    {
        internal DisplayStyle style_;
        internal PelviMex.AddOn.ActionItemStatus? status_;

        internal BodyHtmlKey(DisplayStyle style, PelviMex.AddOn.ActionItemStatus status)
            : this(style)
        {
            status_ = status;
        }

        internal BodyHtmlKey(DisplayStyle style)
        {
            style_ = style;
            status_ = null;
        }

        public static bool operator <(BodyHtmlKey lhs, BodyHtmlKey rhs)
        {
            if (lhs.style_.Name != rhs.style_.Name)
            {
                return lhs.style_.Name.CompareTo(rhs.style_.Name) < 0;
            }

            PelviMex.AddOn.ActionItemStatus? lhsStatus = lhs.status_;
            PelviMex.AddOn.ActionItemStatus? rhsStatus = rhs.status_;

            // With equal names and a null status on either side, neither key is less than the
            // other, so those keys compare as equal.
            return
                (
                    // In addition to comparing the enum values, this is checking for nulls
                    (lhsStatus < rhsStatus)
                    && lhsStatus.HasValue
                    && rhsStatus.HasValue
                );
        }

        public static bool operator >(BodyHtmlKey lhs, BodyHtmlKey rhs)
        {
            return (rhs < lhs);
        }
    }
}
