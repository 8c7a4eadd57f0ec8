/*
 * Calls the business and data classes directly, inside WebHost.Run, against the seeded database.
 * The tests cover the admin lookup that login performs, config reads served from a cache until it
 * is cleared, and an advert's add, count, paged list, partial update and delete. Each test
 * restores or deletes what it changes in a finally block.
 */
using System;
using GALVATRA.Model;
using GALVATRA.Web;
using MySoft.Data;
using RALDENO.Common;
using Xunit;

namespace GALVATRA.Tests
{
    /// <summary>
    /// The lower layers against the seeded database, called the way the pages call them.
    /// </summary>
    public class DataLayerTests
    {
        [Fact]
        public void AdministratorLookupAsLoginMakesIt()
        {
            WebHost.Run(() =>
            {
                var bllAdmin = new GALVATRAAdmin();
                // The lookup takes the password already encrypted with DESEncrypt and key 1, and a
                // wrong password yields null.
                admin_member admin = bllAdmin.GetModelC("admin", DESEncrypt.Encrypt("admin123", 1));
                Assert.NotNull(admin);
                Assert.Equal("admin", admin.username);
                Assert.Null(bllAdmin.GetModelC("admin", DESEncrypt.Encrypt("wrong", 1)));
            });
        }

        [Fact]
        public void ConfigValueIsReadThroughTheCacheUntilItIsCleared()
        {
            WebHost.Run(() =>
            {
                var cms = new GALVATRAConfig();
                // Clearing first makes the next read come from the database rather than from a
                // value cached by an earlier test.
                cms.ClearCache();
                string sitename = cms.GetValName("sitename");
                Assert.False(string.IsNullOrEmpty(sitename));
                // An unknown name reads as "" rather than null.
                Assert.Equal("", cms.GetValName("no_such_value"));
                try
                {
                    // Changing the row behind the cache's back leaves the cached value in place
                    // until ClearCache is called.
                    DbSession.Default.Update<config>(config._.value, "changed", config._.valname == "sitename");
                    Assert.Equal(sitename, cms.GetValName("sitename"));
                    cms.ClearCache();
                    Assert.Equal("changed", cms.GetValName("sitename"));
                }
                finally
                {
                    // Restores the original name and clears the cache so later readers see it.
                    DbSession.Default.Update<config>(config._.value, sitename, config._.valname == "sitename");
                    cms.ClearCache();
                }
            });
        }

        [Fact]
        public void AdvertIsAddedListedPagedUpdatedAndDeleted()
        {
            WebHost.Run(() =>
            {
                var bll = new GALVATRAAdvert();
                int[] ids = new int[3];
                for (int i = 0; i < 3; i++)
                {
                    // The second advert (i == 1) has isclass 0, so the filtered count below is 2.
                    var m = new advert { lng = "cn", atid = 77, title = "ad" + i, isclass = i == 1 ? 0 : 1, istime = 0, addtime = DateTime.Now };
                    Assert.True(bll.Add(m) > 0);
                    // Add fills in the new adid on the passed model.
                    Assert.True(m.adid > 0);
                    ids[i] = m.adid;
                }
                try
                {
                    // as AdvertListDP builds it: language, type, isclass=1, sorted, pages counted from 1
                    var where = advert._.lng == "cn";
                    where = where && advert._.atid == 77;
                    where = where && advert._.isclass == 1;
                    Assert.Equal(2, DbSession.Default.Count<advert>(where));
                    // GetPage(1) sets one row per page and ToList(n) takes page n; in adid
                    // descending order page 1 is ids[2] and page 2 is ids[0].
                    var page1 = DbSession.Default.From<advert>().Where(where).OrderBy(new OrderByClip("adid desc")).GetPage(1).ToList(1);
                    var page2 = DbSession.Default.From<advert>().Where(where).OrderBy(new OrderByClip("adid desc")).GetPage(1).ToList(2);
                    Assert.Equal(ids[2], Assert.Single(page1).adid);
                    Assert.Equal(ids[0], Assert.Single(page2).adid);

                    // an attached update writes only the columns that were set
                    var upd = new advert { adid = ids[0], title = "renamed" };
                    Assert.True(bll.Update(upd) > 0);
                    advert back = bll.GetModel(ids[0]);
                    Assert.Equal("renamed", back.title);
                    Assert.Equal(77, back.atid);
                }
                finally
                {
                    // Delete takes a comma-joined list of ids and returns the number of rows
                    // removed, here 3.
                    Assert.Equal(3, bll.Delete(string.Join(",", ids)));
                }
                Assert.Null(bll.GetModel(ids[0]));
            });
        }
    }
}
