using ConfigAccess;
using ShopData;
using Renrafen.CommonUtil;
using Renrafen.DataUtil;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.DbEntity;
using System;
using System.Collections.Generic;
using System.Data;
using System.Runtime.CompilerServices;
using System.Threading;
namespace App.ShopData
{
internal class ShopRepository : AppConfigBase, IShopDao, IDaoBase
{
[MethodImpl(MethodImplOptions.NoInlining)]
public void SaveBookSalescatalog(IList<Sn_bookSalescatalog> book, int shopId)
{
if (book == null)
{
    return;
}
Session session = base.CreateSession();
string condition = StringResources.StringTable.GetString(0x121BC);
object[] objArray = new object[] { shopId };
IList<Sn_bookSalescatalog> oldList = session.GetEntityListByWhere<Sn_bookSalescatalog>(condition, objArray);
Sn_bookSalescatalog catalog = null;
try
{
    session.BeginTransaction();
    if (book.Count > 0)
    {
        for (int i = 0; i < book.Count; i++)
        {
            catalog = this.FindBookSalescatalog(oldList, book[i]);
            if (catalog == null)
            {
                book[i].ShopId = shopId;
                book[i] = session.Insert<Sn_bookSalescatalog>(book[i]);
            }
            else
            {
                book[i].Id = catalog.Id;
                book[i].ShopId = shopId;
                book[i] = session.UpdateByKey<Sn_bookSalescatalog>(book[i]);
                oldList.Remove(catalog);
            }
        }
    }
    string deletedIds = Sn_bookSalescatalog.ConnectValuesWithChar(oldList, StringResources.StringTable.GetString(0x1E06), WrapCharType.DoubleQuotes, true);
    if (!string.IsNullOrEmpty(deletedIds))
    {
        condition = StringResources.StringTable.GetString(0x5670) + deletedIds + StringResources.StringTable.GetString(0x1436);
        session.DeleteByWhere<Sn_bookSalescatalog>(condition, (object[])null);
    }
    session.Commit();
}
catch (Exception ex)
{
    session.Rollback();
    Log.WriteLog(ex);
    throw ex;
}
}
[MethodImpl(MethodImplOptions.NoInlining)]
public void UpdateShopInfo(Sys_shop shop)
{
if (shop != null)
{
    base.CreateSession().UpdateByKey<Sys_shop>(shop);
}
}
[MethodImpl(MethodImplOptions.NoInlining)]
public IList<Cp_Brand> GetBrandList(int shopId)
{
string condition = StringResources.StringTable.GetString(0x50EE);
object[] objArray = new object[] { shopId };
return base.CreateSession().GetEntityListByWhere<Cp_Brand>(condition, objArray);
}
[MethodImpl(MethodImplOptions.NoInlining)]
public IList<Sys_ShopAfterSaleShip> GetAfterSaleShipList(int shopId)
{
string condition = StringResources.StringTable.GetString(0x50EE);
object[] objArray = new object[] { shopId };
return base.CreateSession().GetEntityListByWhere<Sys_ShopAfterSaleShip>(condition, objArray);
}
[MethodImpl(MethodImplOptions.NoInlining)]
public IList<Sys_shop> GetShopsBySysIdContainsDel(int sysId)
{
string condition = StringResources.StringTable.GetString(0xB116);
object[] objArray = new object[] { sysId };
return base.CreateSession().GetEntityListByWhere<Sys_shop>(condition, objArray);
}
[MethodImpl(MethodImplOptions.NoInlining)]
public IList<Sys_shop> GetShopsContainsDel()
{
string condition = StringResources.StringTable.GetString(0x613C);
return base.CreateSession().GetEntityListByWhere<Sys_shop>(condition, (object[])null);
}
[MethodImpl(MethodImplOptions.NoInlining)]
public IList<Sys_shop> GetShopsBySysId(int sysId)
{
string condition = StringResources.StringTable.GetString(0x121D4);
object[] objArray = new object[] { sysId };
return base.CreateSession().GetEntityListByWhere<Sys_shop>(condition, objArray);
}
[MethodImpl(MethodImplOptions.NoInlining)]
public IList<Sys_shop> GetShops()
{
string condition = StringResources.StringTable.GetString(0xF866);
return base.CreateSession().GetEntityListByWhere<Sys_shop>(condition, (object[])null);
}
[MethodImpl(MethodImplOptions.NoInlining)]
public Sys_shop GetShopById(int Id)
{
return base.CreateSession().GetEntityByKey<Sys_shop>(Id);
}
[MethodImpl(MethodImplOptions.NoInlining)]
public Sys_shop GetCurrentShop()
{
string condition = StringResources.StringTable.GetString(0x12208);
object[] objArray = new object[] { 0 };
return base.CreateSession().GetFristEntityByWhere<Sys_shop>(condition, objArray);
}
[MethodImpl(MethodImplOptions.NoInlining)]
public IList<Sys_shopSort> GetShopSortsByShopId(int shopid)
{
string condition = StringResources.StringTable.GetString(0x12242);
object[] objArray = new object[] { 0, shopid };
return base.CreateSession().GetEntityListByWhere<Sys_shopSort>(condition, objArray);
}
[MethodImpl(MethodImplOptions.NoInlining)]
private Dictionary<string, Sys_sysSort> ToSortKeyMap(IList<Sys_sysSort> items)
{
Dictionary<string, Sys_sysSort> keyInfo = new Dictionary<string, Sys_sysSort>();
if ((items == null) || (items.Count <= 0))
{
    return keyInfo;
}
for (int i = 0; i < items.Count; i++)
{
    keyInfo[items[i].Keys] = items[i];
}
return keyInfo;
}
[MethodImpl(MethodImplOptions.NoInlining)]
public void SaveUserSortToSysSort(IList<User_sort> item)
{
if ((item != null) && (item.Count > 0))
{
    Session session = base.CreateSession();
    Sys_sysSort model = null;
    int maxId = session.ExecuteScalarToInt(StringResources.StringTable.GetString(0x1227C));
    if (maxId <= 100000000)
    {
        maxId = 100000000;
    }
    DateTime date = DateTime.Now;
    int sysId = 0;
    Thread.Sleep(0x3e8);
    IList<Sys_sysSort> itemInsertList = new List<Sys_sysSort>();
    IList<Sys_sysSort> sysSorts = null;
    Dictionary<string, Sys_sysSort> keyInfo = null;
    for (int i = 0; i < item.Count; i++)
    {
        sysId = item[i].SysId;
        maxId++;
        if (keyInfo == null)
        {
            string str2 = StringResources.StringTable.GetString(0xB116);
            object[] objArray2 = new object[] { sysId };
            sysSorts = session.GetEntityListByWhere<Sys_sysSort>(str2, objArray2, true);
            keyInfo = this.ToSortKeyMap(sysSorts);
        }
        if (!keyInfo.ContainsKey(item[i].SortKey))
        {
            model = new Sys_sysSort();
            model.Id = maxId;
            model.Del = 0;
            model.Hassellinfo = 0;
            model.Isconfirm = true;
            model.IsNewSellPro = false;
            model.Keys = item[i].SortKey;
            model.Levels = 1;
            model.Modifytime = DateTime.Now;
            model.Name = item[i].SortName;
            model.Parentid = 0;
            model.Parentkey = string.Empty;
            model.Path = item[i].SortPath;
            model.Sysid = sysId;
            itemInsertList.Add(model);
            continue;
        }
        model = keyInfo[item[i].SortKey];
        if (model.Del != 0)
        {
            model.Del = 0;
            model.Hassellinfo = 0;
            model.Isconfirm = true;
            model.IsNewSellPro = false;
            model.Keys = item[i].SortKey;
            model.Levels = 1;
            model.Modifytime = DateTime.Now;
            model.Name = item[i].SortName;
            model.Parentid = 0;
            model.Parentkey = string.Empty;
            model.Path = item[i].SortPath;
            model.Sysid = sysId;
            session.UpdateByKey<Sys_sysSort>(model);
        }
    }
    if (itemInsertList.Count > 0)
    {
        session.InsertList<Sys_sysSort>(itemInsertList);
    }
    if (sysId > 10)
    {
        string delSql = StringResources.StringTable.GetString(0x12300) + sysId.ToString() + StringResources.StringTable.GetString(0x12380) + date.ToString(StringResources.StringTable.GetString(0x46D8)) + StringResources.StringTable.GetString(0x1DB8);
        session.ExecuteNonQuery(delSql);
    }
}
}
[MethodImpl(MethodImplOptions.NoInlining)]
public IList<Sys_shopSort> GetShopSortsByParentId(int shopid, int parentId)
{
string condition = StringResources.StringTable.GetString(0x123BA);
object[] objArray = new object[] { 0, shopid, parentId };
return base.CreateSession().GetEntityListByWhere<Sys_shopSort>(condition, objArray);
}
[MethodImpl(MethodImplOptions.NoInlining)]
public Sys_shopSort GetShopSortById(int id)
{
return base.CreateSession().GetEntityByKey<Sys_shopSort>(id);
}
[MethodImpl(MethodImplOptions.NoInlining)]
public IList<Sys_shopShip> GetShopShipsByShopId(int shopId)
{
string condition = StringResources.StringTable.GetString(0x50EE);
object[] objArray = new object[] { shopId };
return base.CreateSession().GetEntityListByWhere<Sys_shopShip>(condition, objArray);
}
[MethodImpl(MethodImplOptions.NoInlining)]
public Sys_shopShip GetShopShipById(int id)
{
return base.CreateSession().GetEntityByKey<Sys_shopShip>(id);
}
[MethodImpl(MethodImplOptions.NoInlining)]
public IList<Sys_sizeMappingTemplate> GetSizeMappingTemplateList(int shopid)
{
string condition = StringResources.StringTable.GetString(0x121BC);
object[] objArray = new object[] { shopid };
return base.CreateSession().GetEntityListByWhere<Sys_sizeMappingTemplate>(condition, objArray);
}
[MethodImpl(MethodImplOptions.NoInlining)]
public Sys_sizeMappingTemplate GetSizeMappingTemplateById(int id)
{
return base.CreateSession().GetEntityByKey<Sys_sizeMappingTemplate>(id);
}
[MethodImpl(MethodImplOptions.NoInlining)]
public Sys_sizeMappingTemplate GetSizeMappingTemplateByShopIdAndTempId(int shopId, int templateId)
{
string condition = StringResources.StringTable.GetString(0x12416);
object[] objArray = new object[] { shopId, templateId };
return base.CreateSession().GetFristEntityByWhere<Sys_sizeMappingTemplate>(condition, objArray);
}
[MethodImpl(MethodImplOptions.NoInlining)]
public IList<Pdd_sort> GetPddSortsByShopId(int shopid)
{
string condition = StringResources.StringTable.GetString(0x121BC);
object[] objArray = new object[] { shopid };
return base.CreateSession().GetEntityListByWhere<Pdd_sort>(condition, objArray);
}
[MethodImpl(MethodImplOptions.NoInlining)]
public IList<Pdd_sort> GetPddSortsByShopIdAndLevel(int shopid, int level)
{
string condition = StringResources.StringTable.GetString(0x12456);
object[] objArray = new object[] { shopid, level };
return base.CreateSession().GetEntityListByWhere<Pdd_sort>(condition, objArray);
}
[MethodImpl(MethodImplOptions.NoInlining)]
public IList<Pdd_sort> GetPddSortsByParentKey(int shopid, int parentId)
{
string condition = StringResources.StringTable.GetString(0x1248A);
object[] objArray = new object[] { shopid, parentId };
return base.CreateSession().GetEntityListByWhere<Pdd_sort>(condition, objArray);
}
[MethodImpl(MethodImplOptions.NoInlining)]
public IList<Pdd_sort> SavePddSorts(IList<Pdd_sort> list)
{
return base.CreateSession().InsertList<Pdd_sort>(list);
}
[MethodImpl(MethodImplOptions.NoInlining)]
public Pdd_sort SavePddSorts(Pdd_sort pddSort)
{
return base.CreateSession().Insert<Pdd_sort>(pddSort);
}
[MethodImpl(MethodImplOptions.NoInlining)]
public Pdd_sort GetPddSortById(int id)
{
string condition = StringResources.StringTable.GetString(0x83BC);
object[] objArray = new object[] { id };
return base.CreateSession().GetFristEntityByWhere<Pdd_sort>(condition, objArray);
}
[MethodImpl(MethodImplOptions.NoInlining)]
public bool DelPddSortByShopId(int shopId)
{
try
{
    string condition = StringResources.StringTable.GetString(0x121BC);
    object[] objArray = new object[] { shopId };
    base.CreateSession().DeleteByWhere<Pdd_sort>(condition, objArray);
    return true;
}
catch
{
    return false;
}
}
[MethodImpl(MethodImplOptions.NoInlining)]
public Sys_pictureCategory GetPictureCategory(int Id)
{
return base.CreateSession().GetEntityByKey<Sys_pictureCategory>(Id);
}
[MethodImpl(MethodImplOptions.NoInlining)]
public IList<Sys_pictureCategory> GetPictureCategoryList(int shopid)
{
string condition = StringResources.StringTable.GetString(0x50EE);
object[] objArray = new object[] { shopid };
return base.CreateSession().GetEntityListByWhere<Sys_pictureCategory>(condition, objArray);
}
[MethodImpl(MethodImplOptions.NoInlining)]
public void InsertOrUpdateShop(Sys_shop shopInfo)
{
if (shopInfo != null)
{
    base.CreateSession().InsertOrUpdateByKey<Sys_shop>(shopInfo);
}
}
[MethodImpl(MethodImplOptions.NoInlining)]
public void SavePictureCategory(IList<Sys_pictureCategory> datalist, int shopId)
{
if (datalist == null)
{
    return;
}
Session session = base.CreateSession();
string condition = StringResources.StringTable.GetString(0x124C6);
object[] objArray = new object[] { shopId };
IList<Sys_pictureCategory> oldList = session.GetEntityListByWhere<Sys_pictureCategory>(condition, objArray);
Sys_pictureCategory record = null;
try
{
    session.BeginTransaction();
    if (datalist.Count > 0)
    {
        for (int i = 0; i < datalist.Count; i++)
        {
            record = this.FindPictureCategory(oldList, datalist[i]);
            if (record == null)
            {
                datalist[i].Modifytime = DateTime.Now;
                datalist[i].Shopid = shopId;
                session.Insert<Sys_pictureCategory>(datalist[i]);
            }
            else
            {
                datalist[i].Id = record.Id;
                datalist[i].Shopid = shopId;
                datalist[i].Modifytime = DateTime.Now;
                session.UpdateByKey<Sys_pictureCategory>(datalist[i]);
                oldList.Remove(record);
            }
        }
    }
    string deletedIds = Sys_pictureCategory.ConnectValuesWithChar(oldList, StringResources.StringTable.GetString(0x1E06), WrapCharType.DoubleQuotes, true);
    if (!string.IsNullOrEmpty(deletedIds))
    {
        condition = StringResources.StringTable.GetString(0x5670) + deletedIds + StringResources.StringTable.GetString(0x1436);
        session.DeleteByWhere<Sys_pictureCategory>(condition, (object[])null);
    }
    session.Commit();
}
catch (Exception ex)
{
    session.Rollback();
    Log.WriteLog(ex);
    throw ex;
}
}
[MethodImpl(MethodImplOptions.NoInlining)]
public void SaveShopShip(IList<Sys_shopShip> shopShipList, int shopId)
{
if (shopShipList == null)
{
    return;
}
Session session = base.CreateSession();
string condition = StringResources.StringTable.GetString(0x124C6);
object[] objArray = new object[] { shopId };
IList<Sys_shopShip> oldList = session.GetEntityListByWhere<Sys_shopShip>(condition, objArray);
Sys_shopShip record = null;
try
{
    session.BeginTransaction();
    if (shopShipList.Count > 0)
    {
        for (int i = 0; i < shopShipList.Count; i++)
        {
            record = this.FindShopShip(oldList, shopShipList[i]);
            if (record == null)
            {
                shopShipList[i].Crtdate = DateTime.Now;
                shopShipList[i].Modifydate = DateTime.Now;
                shopShipList[i].Shopid = shopId;
                session.Insert<Sys_shopShip>(shopShipList[i]);
            }
            else
            {
                shopShipList[i].Id = record.Id;
                shopShipList[i].Shopid = shopId;
                shopShipList[i].Modifydate = DateTime.Now;
                session.UpdateByKey<Sys_shopShip>(shopShipList[i]);
                oldList.Remove(record);
            }
        }
    }
    string deletedIds = Sys_shopShip.ConnectValuesWithChar(oldList, StringResources.StringTable.GetString(0x1E06), WrapCharType.DoubleQuotes, true);
    if (!string.IsNullOrEmpty(deletedIds))
    {
        condition = StringResources.StringTable.GetString(0x5670) + deletedIds + StringResources.StringTable.GetString(0x1436);
        session.DeleteByWhere<Sys_shopShip>(condition, (object[])null);
    }
    session.Commit();
}
catch (Exception ex)
{
    session.Rollback();
    Log.WriteLog(ex);
    throw ex;
}
}
[MethodImpl(MethodImplOptions.NoInlining)]
public void SaveUserSort(IList<User_sort> list, int shopId)
{
if (list == null)
{
    return;
}
Session session = base.CreateSession();
string condition = StringResources.StringTable.GetString(0x121BC);
object[] objArray = new object[] { shopId };
IList<User_sort> oldList = session.GetEntityListByWhere<User_sort>(condition, objArray);
User_sort record = null;
try
{
    session.BeginTransaction();
    if (list.Count > 0)
    {
        for (int i = 0; i < list.Count; i++)
        {
            record = this.FindUserSort(oldList, list[i]);
            if (record == null)
            {
                list[i].ShopId = shopId;
                list[i] = session.Insert<User_sort>(list[i]);
            }
            else
            {
                list[i].Id = record.Id;
                list[i].ShopId = shopId;
                list[i] = session.UpdateByKey<User_sort>(list[i]);
                oldList.Remove(record);
            }
        }
    }
    this.UpdateUserSortPaths(list, session);
    string deletedIds = User_sort.ConnectValuesWithChar(oldList, StringResources.StringTable.GetString(0x1E06), WrapCharType.DoubleQuotes, true);
    if (!string.IsNullOrEmpty(deletedIds))
    {
        condition = StringResources.StringTable.GetString(0x5670) + deletedIds + StringResources.StringTable.GetString(0x1436);
        session.DeleteByWhere<User_sort>(condition, (object[])null);
    }
    session.Commit();
}
catch (Exception ex)
{
    session.Rollback();
    Log.WriteLog(ex);
    throw ex;
}
}
[MethodImpl(MethodImplOptions.NoInlining)]
public void SaveShopSort(IList<Sys_shopSort> list, int shopId)
{
if (list == null)
{
    return;
}
Session session = base.CreateSession();
string condition = StringResources.StringTable.GetString(0x124C6);
object[] objArray = new object[] { shopId };
IList<Sys_shopSort> oldList = session.GetEntityListByWhere<Sys_shopSort>(condition, objArray);
Sys_shopSort record = null;
try
{
    session.BeginTransaction();
    if (list.Count > 0)
    {
        for (int i = 0; i < list.Count; i++)
        {
            record = this.FindShopSort(oldList, list[i]);
            if (record == null)
            {
                list[i].Crtdate = DateTime.Now;
                list[i].Modifydate = DateTime.Now;
                list[i].Shopid = shopId;
                list[i] = session.Insert<Sys_shopSort>(list[i]);
            }
            else
            {
                list[i].Id = record.Id;
                list[i].Shopid = shopId;
                list[i].Modifydate = DateTime.Now;
                list[i].Isdelete = 0;
                list[i] = session.UpdateByKey<Sys_shopSort>(list[i]);
                oldList.Remove(record);
            }
        }
    }
    this.UpdateShopSortPaths(list, session);
    string deletedIds = Sys_shopSort.ConnectValuesWithChar(oldList, StringResources.StringTable.GetString(0x1E06), WrapCharType.DoubleQuotes, true);
    if (!string.IsNullOrEmpty(deletedIds))
    {
        condition = StringResources.StringTable.GetString(0x5670) + deletedIds + StringResources.StringTable.GetString(0x1436);
        session.DeleteByWhere<Sys_shopSort>(condition, (object[])null);
    }
    session.Commit();
}
catch (Exception ex)
{
    session.Rollback();
    Log.WriteLog(ex);
    throw ex;
}
}
[MethodImpl(MethodImplOptions.NoInlining)]
public void SaveBrand(IList<Cp_Brand> datalist, int shopId)
{
if (datalist == null)
{
    return;
}
Session session = base.CreateSession();
string condition = StringResources.StringTable.GetString(0x124C6);
object[] objArray = new object[] { shopId };
IList<Cp_Brand> oldList = session.GetEntityListByWhere<Cp_Brand>(condition, objArray);
Cp_Brand record = null;
try
{
    session.BeginTransaction();
    if (datalist.Count > 0)
    {
        for (int i = 0; i < datalist.Count; i++)
        {
            record = this.FindBrand(oldList, datalist[i]);
            if (record == null)
            {
                datalist[i].Modifydate = DateTime.Now;
                datalist[i].Shopid = shopId;
                datalist[i] = session.Insert<Cp_Brand>(datalist[i]);
            }
            else
            {
                datalist[i].Id = record.Id;
                datalist[i].Shopid = shopId;
                datalist[i].Modifydate = DateTime.Now;
                datalist[i] = session.UpdateByKey<Cp_Brand>(datalist[i]);
                oldList.Remove(record);
            }
        }
    }
    string deletedIds = Cp_Brand.ConnectValuesWithChar(oldList, StringResources.StringTable.GetString(0x1E06), WrapCharType.DoubleQuotes, true);
    if (!string.IsNullOrEmpty(deletedIds))
    {
        condition = StringResources.StringTable.GetString(0x5670) + deletedIds + StringResources.StringTable.GetString(0x1436);
        session.DeleteByWhere<Cp_Brand>(condition, (object[])null);
    }
    session.Commit();
}
catch (Exception ex)
{
    session.Rollback();
    Log.WriteLog(ex);
    throw ex;
}
}
[MethodImpl(MethodImplOptions.NoInlining)]
public void SaveSizeMappingTemplate(IList<Sys_sizeMappingTemplate> list, int shopId)
{
if (list == null)
{
    return;
}
Session session = base.CreateSession();
string condition = StringResources.StringTable.GetString(0x124C6);
object[] objArray = new object[] { shopId };
IList<Sys_sizeMappingTemplate> oldList = session.GetEntityListByWhere<Sys_sizeMappingTemplate>(condition, objArray);
Sys_sizeMappingTemplate model = null;
try
{
    session.BeginTransaction();
    if (list.Count > 0)
    {
        for (int i = 0; i < list.Count; i++)
        {
            model = this.FindSizeMappingTemplate(oldList, list[i]);
            if (model == null)
            {
                list[i].ModifyTime = DateTime.Now;
                list[i].Shopid = shopId;
                list[i] = session.Insert<Sys_sizeMappingTemplate>(list[i]);
            }
            else
            {
                list[i].Id = model.Id;
                list[i].Shopid = shopId;
                list[i].ModifyTime = DateTime.Now;
                list[i] = session.UpdateByKey<Sys_sizeMappingTemplate>(list[i]);
                oldList.Remove(model);
            }
        }
    }
    string deletedIds = Sys_sizeMappingTemplate.ConnectValuesWithChar(oldList, StringResources.StringTable.GetString(0x1E06), WrapCharType.DoubleQuotes, true);
    if (!string.IsNullOrEmpty(deletedIds))
    {
        condition = StringResources.StringTable.GetString(0x5670) + deletedIds + StringResources.StringTable.GetString(0x1436);
        session.DeleteByWhere<Sys_sizeMappingTemplate>(condition, (object[])null);
    }
    session.Commit();
}
catch (Exception ex)
{
    session.Rollback();
    Log.WriteLog(ex);
    throw ex;
}
}
[MethodImpl(MethodImplOptions.NoInlining)]
public void SaveShopAfterSaleShip(IList<Sys_ShopAfterSaleShip> shipList, int shopId)
{
if (shipList == null)
{
    return;
}
Session session = base.CreateSession();
string condition = StringResources.StringTable.GetString(0x124C6);
object[] objArray = new object[] { shopId };
IList<Sys_ShopAfterSaleShip> oldList = session.GetEntityListByWhere<Sys_ShopAfterSaleShip>(condition, objArray);
Sys_ShopAfterSaleShip record = null;
try
{
    session.BeginTransaction();
    if (shipList.Count > 0)
    {
        for (int i = 0; i < shipList.Count; i++)
        {
            record = this.FindAfterSaleShip(oldList, shipList[i]);
            if (record == null)
            {
                shipList[i].Modifydate = DateTime.Now;
                shipList[i].Shopid = shopId;
                shipList[i] = session.Insert<Sys_ShopAfterSaleShip>(shipList[i]);
            }
            else
            {
                shipList[i].Id = record.Id;
                shipList[i].Shopid = shopId;
                shipList[i].Modifydate = DateTime.Now;
                shipList[i] = session.UpdateByKey<Sys_ShopAfterSaleShip>(shipList[i]);
                oldList.Remove(record);
            }
        }
    }
    string deletedIds = Sys_ShopAfterSaleShip.ConnectValuesWithChar(oldList, StringResources.StringTable.GetString(0x1E06), WrapCharType.DoubleQuotes, true);
    if (!string.IsNullOrEmpty(deletedIds))
    {
        condition = StringResources.StringTable.GetString(0x5670) + deletedIds + StringResources.StringTable.GetString(0x1436);
        session.DeleteByWhere<Sys_ShopAfterSaleShip>(condition, (object[])null);
    }
    session.Commit();
}
catch (Exception ex)
{
    session.Rollback();
    Log.WriteLog(ex);
    throw ex;
}
}
[MethodImpl(MethodImplOptions.NoInlining)]
private Sys_sizeMappingTemplate FindSizeMappingTemplate(IList<Sys_sizeMappingTemplate> source, Sys_sizeMappingTemplate item)
{
if (((source != null) && (source.Count > 0)) && (item != null))
{
    int i = 0;
    while (i < source.Count)
    {
        if ((source[i].Template_id == item.Template_id) && (source[i].Shopid == item.Shopid))
        {
            return source[i];
        }
        i++;
    }
    return null;
}
return null;
}
[MethodImpl(MethodImplOptions.NoInlining)]
public Sys_user GetLastLoginUser()
{
string condition = StringResources.StringTable.GetString(0x2DF4);
return base.CreateSession().GetFristEntityByWhere<Sys_user>(condition, (object[])null);
}
[MethodImpl(MethodImplOptions.NoInlining)]
private Sys_ShopAfterSaleShip FindAfterSaleShip(IList<Sys_ShopAfterSaleShip> source, Sys_ShopAfterSaleShip item)
{
if (((source != null) && (source.Count > 0)) && (item != null))
{
    int i = 0;
    while (i < source.Count)
    {
        if ((string.Compare(source[i].Keys, item.Keys, true) == 0) && (source[i].Shopid == item.Shopid))
        {
            return source[i];
        }
        i++;
    }
    return null;
}
return null;
}
[MethodImpl(MethodImplOptions.NoInlining)]
private Cp_Brand FindBrand(IList<Cp_Brand> source, Cp_Brand item)
{
if (((source != null) && (source.Count > 0)) && (item != null))
{
    int i = 0;
    while (i < source.Count)
    {
        if (((((source[i].Vid == item.Vid) && (source[i].Pid == item.Pid)) && (source[i].Shopid == item.Shopid)) && (source[i].BrandCode == item.BrandCode)) && (source[i].CategoryCode == item.CategoryCode))
        {
            return source[i];
        }
        i++;
    }
    return null;
}
return null;
}
[MethodImpl(MethodImplOptions.NoInlining)]
private Sys_pictureCategory FindPictureCategory(IList<Sys_pictureCategory> source, Sys_pictureCategory item)
{
if (((source != null) && (source.Count > 0)) && (item != null))
{
    int i = 0;
    while (i < source.Count)
    {
        if ((string.Compare(source[i].Categoryid, item.Categoryid, true) == 0) && (source[i].Shopid == item.Shopid))
        {
            return source[i];
        }
        i++;
    }
    return null;
}
return null;
}
[MethodImpl(MethodImplOptions.NoInlining)]
private Sys_shopShip FindShopShip(IList<Sys_shopShip> source, Sys_shopShip item)
{
if (((source != null) && (source.Count > 0)) && (item != null))
{
    int i = 0;
    while (i < source.Count)
    {
        if ((string.Compare(source[i].Keys, item.Keys, true) == 0) && (source[i].Shopid == item.Shopid))
        {
            return source[i];
        }
        i++;
    }
    return null;
}
return null;
}
[MethodImpl(MethodImplOptions.NoInlining)]
private Sn_bookSalescatalog FindBookSalescatalog(IList<Sn_bookSalescatalog> source, Sn_bookSalescatalog item)
{
if (((source != null) && (source.Count > 0)) && (item != null))
{
    int i = 0;
    while (i < source.Count)
    {
        if ((string.Compare(source[i].SalesCatalogCode, item.SalesCatalogCode, true) == 0) && (source[i].ShopId == item.ShopId))
        {
            return source[i];
        }
        i++;
    }
    return null;
}
return null;
}
[MethodImpl(MethodImplOptions.NoInlining)]
private User_sort FindUserSort(IList<User_sort> source, User_sort item)
{
if (((source != null) && (source.Count > 0)) && (item != null))
{
    int i = 0;
    while (i < source.Count)
    {
        if ((string.Compare(source[i].SortKey, item.SortKey, true) == 0) && (source[i].ShopId == item.ShopId))
        {
            return source[i];
        }
        i++;
    }
    return null;
}
return null;
}
[MethodImpl(MethodImplOptions.NoInlining)]
private User_sort FindUserSortByKey(IList<User_sort> source, int Key)
{
if (((source != null) && (source.Count > 0)) && (Key > 0))
{
    int i = 0;
    while (i < source.Count)
    {
        if (string.Compare(source[i].SortKey, Key.ToString(), true) == 0)
        {
            return source[i];
        }
        i++;
    }
    return null;
}
return null;
}
[MethodImpl(MethodImplOptions.NoInlining)]
private void UpdateUserSortPaths(IList<User_sort> realSort, Session db)
{
if ((realSort != null) && (realSort.Count > 0))
{
    string sortKeyIds = string.Empty;
    int sysId = 0;
    for (int j = 0; j < realSort.Count; j++)
    {
        if (string.IsNullOrEmpty(sortKeyIds))
        {
            sortKeyIds = StringResources.StringTable.GetString(0x1DB8) + DbUtil.OerateSpecialChar(realSort[j].SortKey) + StringResources.StringTable.GetString(0x1DB8);
        }
        else
        {
            sortKeyIds = sortKeyIds + StringResources.StringTable.GetString(0x124DE) + DbUtil.OerateSpecialChar(realSort[j].SortKey) + StringResources.StringTable.GetString(0x1DB8);
        }
        if (sysId <= 0)
        {
            sysId = realSort[j].SysId;
        }
    }
    Dictionary<string, int> keyInfo = new Dictionary<string, int>();
    if (!string.IsNullOrEmpty(sortKeyIds))
    {
        string condition = StringResources.StringTable.GetString(0x6700) + sysId.ToString() + StringResources.StringTable.GetString(0x124E6) + sortKeyIds + StringResources.StringTable.GetString(0x1436);
        DataTable dt = db.GetDataTable<Sys_sysSort>(condition, (object[])null, true);
        if (dt != null)
        {
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                keyInfo[DataConvert.ToString(dt.Rows[i][StringResources.StringTable.GetString(0x12506)])] = DataConvert.ToInt(dt.Rows[i][StringResources.StringTable.GetString(0x1E06)]);
            }
        }
    }
    User_sort parentsort = null;
    for (int i = 0; i < realSort.Count; i++)
    {
        if (keyInfo.ContainsKey(realSort[i].SortKey))
        {
            realSort[i].SortId = keyInfo[realSort[i].SortKey];
        }
        parentsort = this.FindUserSortByKey(realSort, realSort[i].ParentId);
        if (parentsort == null)
        {
            if (sysId != 12)
            {
                realSort[i].SortPath = "";
            }
            realSort[i].ParentId = 0;
        }
        else
        {
            if (string.IsNullOrEmpty(parentsort.SortPath))
            {
                realSort[i].SortPath = parentsort.SortName;
            }
            else
            {
                realSort[i].SortPath = parentsort.SortPath + StringResources.StringTable.GetString(0x12512) + parentsort.SortName;
            }
            realSort[i].ParentId = parentsort.Id;
        }
        db.UpdateByKey<User_sort>(realSort[i]);
    }
}
}
[MethodImpl(MethodImplOptions.NoInlining)]
private Sys_shopSort FindShopSort(IList<Sys_shopSort> source, Sys_shopSort item)
{
if (((source != null) && (source.Count > 0)) && (item != null))
{
    int i = 0;
    while (i < source.Count)
    {
        if ((string.Compare(source[i].Apikey, item.Apikey, true) == 0) && (source[i].Shopid == item.Shopid))
        {
            return source[i];
        }
        i++;
    }
    return null;
}
return null;
}
[MethodImpl(MethodImplOptions.NoInlining)]
private Sys_shopSort FindShopSortByKey(IList<Sys_shopSort> source, int Key)
{
if (((source != null) && (source.Count > 0)) && (Key > 0))
{
    int i = 0;
    while (i < source.Count)
    {
        if (string.Compare(source[i].Apikey, Key.ToString(), true) == 0)
        {
            return source[i];
        }
        i++;
    }
    return null;
}
return null;
}
[MethodImpl(MethodImplOptions.NoInlining)]
private void UpdateShopSortPaths(IList<Sys_shopSort> realSort, Session db)
{
if ((realSort != null) && (realSort.Count > 0))
{
    Sys_shopSort parentsort = null;
    for (int i = 0; i < realSort.Count; i++)
    {
        parentsort = this.FindShopSortByKey(realSort, realSort[i].Parentid);
        if (parentsort == null)
        {
            realSort[i].Path = "";
            realSort[i].Parent = "";
            realSort[i].Parentid = 0;
            realSort[i].Sortlevels = 1;
        }
        else
        {
            realSort[i].Path = parentsort.Sortname;
            realSort[i].Parent = parentsort.Sortname;
            realSort[i].Parentid = parentsort.Id;
            realSort[i].Sortlevels = 2;
        }
        db.UpdateByKey<Sys_shopSort>(realSort[i]);
    }
}
}
[MethodImpl(MethodImplOptions.NoInlining)]
public void AddNewLog(Sys_sysLog logInfo)
{
if (logInfo != null)
{
    if (logInfo.Url.Length > 0xDA2)
    {
        logInfo.Url = logInfo.Url.Substring(0, 0xDA2);
    }
    if (logInfo.Tradeids.Length > 0x9BA)
    {
        logInfo.Tradeids = logInfo.Tradeids.Substring(0, 0x9BA);
    }
    if (logInfo.Userid.Length > 500)
    {
        logInfo.Userid = logInfo.Userid.Substring(0, 490);
    }
    base.CreateSession().Insert<Sys_sysLog>(logInfo);
}
}
[MethodImpl(MethodImplOptions.NoInlining)]
public string GetOutG(string apikey)
{
return (apikey.Substring(0, 7) + apikey.Substring(14));
}
}
}
