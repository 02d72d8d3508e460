/*
 * Builds a login result holding one commission, restriction, capability and account, writes it to
 * bytes, reads it into a fresh instance and prints the fields that came back. It then packs four
 * records of different classes into one buffer with the converter and lists what unpacking
 * returns. Last, it merges a change into the account record, and only the fields marked dirty
 * through setters are taken over.
 */
using System;
using Torvano.Contracts.UserManagement;
using Torvano.Shared.Serialization.Base;

// A login result with a commission, a restriction, a capability and an account, written and read back.
var login = new memStruct_LoginResult();
login.state_Set(1);
login.ticketId_Set("T-42");
var commission = new memStruct_Commission((int)CommisionType.BuySellStock);
// Fixed3 is the multiplier 100, so 0.25 is carried as 25 in the bytes and divided back on reading.
commission.commisionValue_Precision = Precision.Fixed3;
commission.commisionValue_Set(0.25);
commission.commissionCurrency_Set("USD");
login.Commissions.Add(commission);
var restriction = new memStruct_UserRestriction(7, 2);
restriction.restrictionName_Set("max order");
restriction.checkValue_Set(50000);
login.Restrictions.Add(restriction);
var capability = new memStruct_Capability(5);
capability.permitType_Set(3);
capability.exchanges.Add(new memStruct_ExchangeCapability("NYSE", false));
capability.exchanges.Add(new memStruct_ExchangeCapability("TASE", true));
login.Capabilities.Add(capability);
var account = new memStruct_UserAccount(12, 3456);
account.Name_Set("Dana Levi");
login.UserAccounts.Add(account);

byte[] bytes = login.ToBytes();
var read = new memStruct_LoginResult();
// FromBytes runs inside this interpolation, so the record is filled here before the lines below
// print it. It returns the number of bytes it consumed, which the tests expect to equal the
// written length.
Console.WriteLine($"login result: wrote {bytes.Length} bytes, read {read.FromBytes(bytes)}");
Console.WriteLine($"  state={read.state} ticketId={read.ticketId}");
Console.WriteLine($"  commission {read.Commissions[0].commisionType}: {read.Commissions[0].commisionValue} {read.Commissions[0].commissionCurrency}");
Console.WriteLine($"  restriction {read.Restrictions[0].Key}: {read.Restrictions[0].restrictionName} <= {read.Restrictions[0].checkValue}");
Console.WriteLine($"  capability {read.Capabilities[0].code}: permitType={read.Capabilities[0].permitType}, exchanges {string.Join(", ", read.Capabilities[0].exchanges)}");
Console.WriteLine($"  account {read.UserAccounts[0].Key}: {read.UserAccounts[0].Name}");

// A mixed list packed and unpacked by the converter.
var converter = new DataEntityConverter();
var attribute = new memStruct_UserAttribute("theme");
attribute.value_Set("dark");
byte[] packed = converter.Pack(new IDataEntity[] { account, attribute, new memStruct_UserBranch(12), capability });
Console.WriteLine($"packed 4 records into {packed.Length} bytes; unpacked:");
foreach (IDataEntity entity in converter.Unpack(packed))
    Console.WriteLine($"  {entity}  key={entity.Key}");

// A change merged into a record: only the fields dirty in the change are taken.
var change = new memStruct_UserAccount(12, 3456);
change.TelCodeID_Set("+972");
account.Merge(change);
Console.WriteLine($"merged account: Name={account.Name} TelCodeID={account.TelCodeID} dirty={string.Join(",", account.GetDirtyValues().Keys)}");
