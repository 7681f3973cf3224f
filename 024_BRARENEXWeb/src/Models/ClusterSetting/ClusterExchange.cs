/*
 * Plain settings holder with a list of strings, an owner id and two flags; it has no logic or
 * validation attributes.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace BRARENEX.Web.Models.ClusterSetting
{
    public class ClusterExchange
    {
 /// <summary>
 /// Starts as null unless assigned, so readers must null-check it.
 /// </summary>
 public List<string> ExchangeProvidersList {
  get;
  set;
 }
 public int OwnerId {
  get;
  set;
 }
 public bool IsActive {
  get;
  set;
 }
 public bool ServerRoleConfigured {
  get;
  set;
 }
    }
}
