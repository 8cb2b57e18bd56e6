/*
 * Holds a snapshot of node rectangles and labels and replaces it through a start, add, complete
 * sequence. StartDataAccumulation creates a fresh pending list, Add appends to it, and
 * IsNowComplete makes it the current snapshot and raises OnUpdate with a copy. Data always builds
 * a new list, so readers cannot change the stored snapshot. Add needs StartDataAccumulation to
 * have run first, because the pending list is null at other times.
 */
using System;
using System.Collections.Generic;
using meldanix.helpers.externalinterfaces.gapi;

namespace meldanix.models.scriptlet.customproperties
{
    /// <summary>
    /// An immutable value type whose getters only expose the constructor arguments. Being a struct,
    /// it is copied wherever it is passed or stored.
    /// </summary>
    public struct GapiDataForNode : GapiDataInterface
    {
        private int x_;
        private int y_;
        private int width_;
        private int height_;

        private String text_;
        private String id_;
        private String type_;
        private String scriptletName_;
        private String action_;


        public GapiDataForNode(int x, int y, int width, int height, String text, String id, String type, String scriptletName, String action)
        {
            x_ = x;
            y_ = y;
            width_ = width;
            height_ = height;
            text_ = text;
            id_ = id;
            type_ = type;
            scriptletName_ = scriptletName;
            action_ = action;
        }

        public int X { get { return x_; } }
        public int Y { get { return y_; } }
        public int Width { get { return width_; } }
        public int Height { get { return height_; } }

        public String Text { get { return text_; } }
        public String Id { get { return id_; } }
        public String Type { get { return type_; } }
        public String Scriptlet { get { return scriptletName_; }}
        public String Action { get { return action_; } }

    }

    class GapiDataStorage
    {
        private System.Object mutex_ = new System.Object();
        private List<GapiDataForNode> data_ = new List<GapiDataForNode>();
        /// <summary>
        /// Non-null only between StartDataAccumulation and IsNowComplete.
        /// </summary>
        private List<GapiDataForNode> newData_;

        public GapiDataStorage()
        {
        }

        public void StartDataAccumulation()
        {
            lock (mutex_)
            {
                newData_ = new List<GapiDataForNode>();
            }
        }

        public void Add(GapiDataForNode data)
        {
            lock (mutex_)
            {
                newData_.Add(data);
            }
        }

        /// <summary>
        /// The swap happens under the lock. The event is raised outside the lock with a fresh copy
        /// from Data, so handlers can read Data or start a new accumulation without blocking. When
        /// there are no subscribers, nothing is raised.
        /// </summary>
        public void IsNowComplete()
        {
            List<GapiDataInterface> data;
            lock (mutex_)
            {
                data_ = newData_;
                newData_ = null;
            }
            data = Data;
            if (OnUpdate != null)
                OnUpdate(data);
        }

        public List<GapiDataInterface> Data
        {
            get
            {
                List<GapiDataInterface> result;

                lock (mutex_)
                {
                    result = new List<GapiDataInterface>();
                    // Each struct is boxed into the interface-typed list, and every call returns a
                    // separate list.
                    foreach(GapiDataForNode node in data_)
                        result.Add(node);
                }
                return result;
            }
        }

        public event GapiDataUpdateDelegate OnUpdate;
    }
}
