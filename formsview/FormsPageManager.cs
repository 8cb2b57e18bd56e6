/*
 * Keeps one page object per factory hash so that repeated navigation reuses the same instance.
 * getPage asks the factory for its hash, builds the page only on a miss and stores it only if it
 * implements ICachedPage. preCachePages warms the cache with the home page and four action item
 * pages through nested queued callbacks. ClearCache disposes what it can and empties the cache, so
 * the next getPage for any hash builds the page again.
 */
using System;
using System.Collections.Generic;
using meldanix.interfaces;
using meldanix.models.properties;
using meldanix.controllers;
using meldanix.views;
using meldanix.models.scriptlet;
using formsview.views.pages;
using formsview.views.pages.actionitemview;

namespace formsview
{
    class FormsPageManager : IPageManager
    {
        /// <summary>
        /// Keyed by IPageFactory.getHash(); two factories that return the same hash share one page.
        /// </summary>
        private Dictionary<String, Object> cache;
        
        public FormsPageManager()
        {
            cache = new Dictionary<String, Object>();
        }

        public Object getPage(IPageFactory factory)
        {
            String hash = factory.getHash();

            if (!cache.ContainsKey(hash))
            {
                Object page = factory.getNewPage();

                // A page that is not ICachedPage is never stored, so each later call with that
                // factory builds it again and throws again.
                if (page is ICachedPage)
                {
                    cache.Add(hash, page);
                }
                else
                {
                    throw new ApplicationException("Cached pages need to implement ICachedPage interface.");
                }
            }

            return cache[hash];
        }

        public void preCachePages()
        {
            if (AppSetting.PRECACHE_PAGES.BoolValue)
            {
                MainController.Instance.BeginInvoke((AsyncInvokeDelegate)( args =>
                {
					getPage(formsview.views.pages.home.lttlite.LttLiteHomePage.getPageFactory());

                     if (AppSetting.PRECACHE_SCRIPTLETS.BoolValue)
                     {
                        
                         // Each category page is requested in its own queued process, and each
                         // process queues the next, so they are built one after another in the
                         // order Health, Security, News and Information, Diagnostics.
                         MainController.Instance.ViewController.QueueAsynchronousProcess(delegate
                         {
                             getPage(ActionItemView.getPageFactory(Category.HealthActionItem));

                             MainController.Instance.ViewController.QueueAsynchronousProcess(delegate
                             {
                                 getPage(ActionItemView.getPageFactory(Category.SecurityActionItem));

                                 MainController.Instance.ViewController.QueueAsynchronousProcess(delegate
                                 {
                                    getPage(ActionItemView.getPageFactory(Category.NewsAndInformation));

                                    MainController.Instance.ViewController.QueueAsynchronousProcess(delegate
                                    {
                                        getPage(ActionItemView.getPageFactory(Category.Diagnostics));
                                    });
                                });
                            });
                        });
                    }
                }), new object[1]);
            }
        }

		public void ClearCache()
		{ 
			foreach(Object page in cache.Values)
			{
				IDisposable d = page as IDisposable;

				if (d != null) d.Dispose();
			}
			cache.Clear();
		}
	}
}
