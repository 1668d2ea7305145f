/*
 * Drives Modem against a FieldHub.Hub started from one of the hub data files, and checks login,
 * the diagnostics left in ModemInfo, the password fallbacks and SocketFinder. ModemInfo,
 * ModemRequiresPassword and WrongPasswordCount are static, so each test reads them right after its
 * own connect. The test that leaves ModemRequiresPassword false sets it back to true in finally.
 */
using System.Collections.Generic;
using Configurator;
using Xunit;

namespace Configurator.Tests
{
    public class ModemTests
    {
        [Fact]
        public void BlueTreeLogsInAndReadsDiagnostics()
        {
            var hub = StandIns.StartHub("bt-gsm");
            try
            {
                var modem = StandIns.Connect(hub, StandIns.Data());
                Assert.True(modem.LoggedIn);
                Assert.False(modem.IsSierra);
                // The hub sends "Password:" only when its PASSWORD value is non-empty, else
                // "Ready", so this shows that the bt-gsm data sets one.
                Assert.True(global::Configurator.Configurator.ModemRequiresPassword);
                Assert.True(modem.ConfirmConnection());
                Assert.Equal("BT-5800", ModemInfo.GetCleanModel());
                Assert.Equal("4.1.0", ModemInfo.Firmware);
                Assert.Equal("356938035643809", ModemInfo.Imei);
                Assert.Equal("9600", ModemInfo.Baud);
                Assert.Equal("100.64.12.7", ModemInfo.GetCleanWan());
                Assert.Equal("HL7588 r2.1", ModemInfo.RfModule);
                Assert.True(ModemInfo.IsWifi);
                Assert.Equal("", ModemInfo.Prl);
                Assert.True(modem.IsValidModem());
                // The paths are relative and use backslashes. This one names the file the data
                // lists for the model, while the hub reports 4.1.0.
                Assert.Equal("Firmware\\field_hub\\BT-5800_4.2.1", modem.GetAppFirmwareVersion());
                Assert.Equal("Scripts\\field_hub\\BT-5800_GSM_v3.upd", modem.GetAppScriptVersion());
                Assert.False(modem.NeedsScriptUpdate());
                Assert.DoesNotContain("hub58001234", modem.DisplayDiagnotics());

                // The hub goes away: the connection is no longer confirmed and the login is gone.
                hub.Stop();
                // Stop runs Offline, which closes the listener and every accepted client, so the
                // next command finds the socket closed and the login is dropped.
                Assert.False(modem.ConfirmConnection());
                Assert.False(modem.LoggedIn);
            }
            finally
            {
                hub.Stop();
            }
        }

        [Fact]
        public void UnscriptedBlueTreeAsksNoPasswordAndNeedsItsScript()
        {
            var hub = StandIns.StartHub("bt-cdma");
            try
            {
                var fieldHubs = new FieldHubs();
                // A one-entry list that names only a script. GetAppFirmwareVersion therefore has
                // no file to give and returns an empty string.
                fieldHubs.FHs.Add(new FieldHubInfo { Model = "BT-5600", Script = "BT-5600_CDMA_v2.upd" });
                var modem = StandIns.Connect(hub, fieldHubs);
                // The bt-cdma data has no password, so the hub greets with "Ready" and asks for
                // none.
                Assert.False(global::Configurator.Configurator.ModemRequiresPassword);
                Assert.Equal("80ABCDEF", ModemInfo.Esn);
                Assert.Equal("52041", ModemInfo.Prl);
                Assert.True(modem.NeedsScriptUpdate());
                Assert.Equal("", modem.GetAppFirmwareVersion());
            }
            finally
            {
                hub.Stop();
                // The value is static, so restoring it keeps this hub's false from reaching later
                // tests.
                global::Configurator.Configurator.ModemRequiresPassword = true;
            }
        }

        [Fact]
        public void SierraLogsInOverMsciAndReadsDiagnostics()
        {
            var hub = StandIns.StartHub("sierra");
            try
            {
                var modem = StandIns.Connect(hub, StandIns.Data());
                Assert.True(modem.IsSierra);
                // Zero refusals means the first password tried was accepted.
                Assert.Equal(0, global::Configurator.Configurator.WrongPasswordCount);
                Assert.Equal("GX450", ModemInfo.Model);
                Assert.True(ModemInfo.IsSierraModel());
                Assert.Equal("Auto", ModemInfo.GetCleanRoam());
                Assert.True(modem.IsValidModem());
                // For an MSCI hub the app firmware version is a bare version, not a file path. The
                // download test shows that no file is fetched for it.
                Assert.Equal("4.4.7", modem.GetAppFirmwareVersion());
                Assert.True(modem.NeedsScriptUpdate());
            }
            finally
            {
                hub.Stop();
            }
        }

        [Fact]
        public void SierraTriesEachPasswordCountingRefusalsThenTheUsersOwn()
        {
            var hub = StandIns.StartHub("sierra");
            try
            {
                var socket = new SocketInfo { Ip = "127.0.0.1", Port = "8088" };
                // The counts asserted below depend on which candidate passwords Modem tries and in
                // what order. Changing that list changes them.
                hub.State["PASSWORD"] = "field-hub-2";
                var modem = new Modem(new FieldHubs(), socket);
                Assert.True(modem.ConnectModem());
                Assert.Equal(4, global::Configurator.Configurator.WrongPasswordCount);

                hub.State["PASSWORD"] = "users-own";
                // "users-own" is not among the candidates, so every login is refused and
                // ConnectModem gives false.
                Assert.False(modem.ConnectModem());
                Assert.False(modem.LoggedIn);
                Assert.Equal(9, global::Configurator.Configurator.WrongPasswordCount);

                // Adds the user's password as one more candidate, after which the MSCI login can
                // succeed.
                modem.addCustomSierraPassword("users-own");
                Assert.True(modem.ConnectModem());
                Assert.Equal(5, global::Configurator.Configurator.WrongPasswordCount);
                // The password that worked is tried first from then on.
                Assert.True(modem.ConnectModem());
                Assert.Equal(5, global::Configurator.Configurator.WrongPasswordCount);
            }
            finally
            {
                hub.Stop();
            }
        }

        [Fact]
        public void BlueTreeWrongPasswordIsCountedAndRefused()
        {
            var hub = StandIns.StartHub("bt-gsm");
            try
            {
                // After a wrong password the AT hub writes "ERROR" and drops the connection, which
                // counts as one refusal.
                hub.State["PASSWORD"] = "another";
                var modem = new Modem(new FieldHubs(), new SocketInfo { Ip = "127.0.0.1", Port = "6070" });
                Assert.False(modem.ConnectModem());
                Assert.False(modem.LoggedIn);
                Assert.Equal(1, global::Configurator.Configurator.WrongPasswordCount);
            }
            finally
            {
                hub.Stop();
            }
        }

        [Fact]
        public void ModelTheFormDoesNotHandleIsNotValid()
        {
            // Builds the Hub directly to override the model, as --model does. A null FTP folder is
            // fine here because no firmware update is sent.
            var hub = new FieldHub.Hub(System.IO.Path.Combine(StandIns.Top, "stubs", "FieldHub", "hubs", "bt-gsm.txt"), "BT-9100 GSM", null);
            hub.Start();
            try
            {
                Assert.False(StandIns.Connect(hub).IsValidModem());
            }
            finally
            {
                hub.Stop();
            }
        }

        [Fact]
        public void SocketFinderGivesTheFirstReachableSocketOrNull()
        {
            var sockets = new List<SocketInfo>
            {
                new SocketInfo { Id = 1, Ip = "127.0.0.1", Port = "8088" },
                new SocketInfo { Id = 2, Ip = "127.0.0.1", Port = "6070" }
            };
            // No hub is up yet, so neither port accepts a connection and the finder gives null.
            Assert.Null(new SocketFinder().FindFirstConnectedSocket(sockets));
            var hub = StandIns.StartHub("bt-gsm");
            try
            {
                // Only the AT hub on 6070 listens, so the second socket is returned even though it
                // is listed later.
                Assert.Equal(2, new SocketFinder().FindFirstConnectedSocket(sockets).Id);
            }
            finally
            {
                hub.Stop();
            }
        }
    }
}
