using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Security.Cryptography;
using System.Security.Cryptography.Pkcs;
using System.Security.Cryptography.X509Certificates;
using System.Text.Json;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;

namespace keys2xinput_gui
{
    /// <summary>
    /// Checks the update server for a newer version, downloads its installer, checks the
    /// installer's signature and starts it. The network work runs in the background; the results
    /// go to MForm on the UI thread.
    /// </summary>
    public class K2XUpdate
    {
        /// <summary>
        /// The server's description of the latest version: its version, its installer's address
        /// (absolute, or relative to the server's address) and its change log.
        /// </summary>
        public class UpdateResponseData
        {
            public string version = "";
            public string url = "";
            public string log = "";
        }

        /// <summary>
        /// The simple name (CN) of the maker's code signing certificate.
        /// </summary>
        public const string SIGNER_NAME = "Keys2XInput";

        public MainForm MForm;
        public string registry_UUID = "";
        public long registry_lastUpdateCheck = 0;
        /// <summary>
        /// Hours between two automatic checks.
        /// </summary>
        public int registry_updateInterval = 24;
        public string registry_uinst_version = "";
        public UpdateResponseData updateResponseData = new UpdateResponseData();

        private static readonly HttpClient client = new HttpClient();
        private CancellationTokenSource cts = new CancellationTokenSource();
        private string downloadedFile = "";

        private static Version RunningVersion
        {
            get { return Assembly.GetExecutingAssembly().GetName().Version; }
        }

        /// <summary>
        /// Checks only when the interval has passed since the last check.
        /// </summary>
        public void StartUpdateCheck()
        {
            if (DateTimeOffset.UtcNow.ToUnixTimeSeconds() - registry_lastUpdateCheck >= registry_updateInterval * 3600L)
                forced_UpdateCheck();
        }

        /// <summary>
        /// Asks the server for the latest version, sending this installation's UUID and versions.
        /// A server that can't be reached or gives no valid answer is passed over in silence.
        /// </summary>
        public void forced_UpdateCheck()
        {
            CancellationToken token = NewWork();
            string query = "latest.json?uuid=" + Uri.EscapeDataString(registry_UUID) +
                           "&version=" + RunningVersion.ToString(3) +
                           "&uinst=" + Uri.EscapeDataString(registry_uinst_version);
            Task.Run(async () =>
            {
                try
                {
                    using (HttpResponseMessage res = await client.GetAsync(ServerUri(query), token))
                    {
                        string json = await res.EnsureSuccessStatusCode().Content.ReadAsStringAsync();
                        UpdateResponseData data = JsonSerializer.Deserialize<UpdateResponseData>(json, new JsonSerializerOptions { IncludeFields = true });
                        registry_lastUpdateCheck = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
                        K2XRegistry.SetLastUpdateCheck(registry_lastUpdateCheck);
                        if (Version.Parse(data.version) > RunningVersion)
                        {
                            OnUI(token, () =>
                            {
                                updateResponseData = data;
                                MForm.tb_update_log.Text = Regex.Replace(data.log ?? "", "\r?\n", "\r\n");
                                MForm.OnNewVersionAvailable();
                            });
                        }
                    }
                }
                catch (Exception) { /*No server or no valid answer: try again next time*/ }
            });
        }

        /// <summary>
        /// Stops a running check or download; it then reports nothing.
        /// </summary>
        public void CancelUpdateCheck()
        {
            cts.Cancel();
        }

        /// <summary>
        /// Downloads the offered installer into the temp folder with its progress in
        /// MForm.pb_download.
        /// </summary>
        public void DownloadUpdateFile()
        {
            CancellationToken token = NewWork();
            string url = updateResponseData.url;
            string file = downloadedFile = Path.Combine(Path.GetTempPath(), "keys2xinput-setup-" + updateResponseData.version + ".exe");
            Task.Run(async () =>
            {
                Action result = MForm.OnNewVersionDownloadSuccess;
                try
                {
                    using (HttpResponseMessage res = await client.GetAsync(ServerUri(url), HttpCompletionOption.ResponseHeadersRead, token))
                    using (Stream src = await res.EnsureSuccessStatusCode().Content.ReadAsStreamAsync())
                    using (FileStream dst = File.Create(file))
                    {
                        long total = res.Content.Headers.ContentLength ?? 0, done = 0;
                        int shown = 0;
                        byte[] buf = new byte[65536];
                        for (int n; (n = await src.ReadAsync(buf, 0, buf.Length, token)) > 0;)
                        {
                            dst.Write(buf, 0, n);
                            done += n;
                            int percent = total > 0 ? (int)Math.Min(100, done * 100 / total) : 0;
                            if (percent != shown)
                                OnUI(token, () => MForm.pb_download.Value = percent);
                            shown = percent;
                        }
                    }
                }
                catch (Exception)
                {
                    result = MForm.OnNewVersionDownloadError;
                }
                OnUI(token, result);
            });
        }

        /// <summary>
        /// Accepts the downloaded installer only when it carries one Authenticode signature by the
        /// maker's certificate, valid up to a trusted root, over this very file (SHA-256). Whatever
        /// can't be verified fails: no signature, another signer, an altered file, a broken chain.
        /// </summary>
        public bool SignatureCheck()
        {
            try
            {
                byte[] pe = File.ReadAllBytes(downloadedFile);
                // The optional header follows "PE\0\0" and the 20-byte file header.
                int opt = BitConverter.ToInt32(pe, 0x3C) + 24;
                if (BitConverter.ToUInt32(pe, opt - 24) != 0x4550)
                    return false;
                // The certificate table entry is the fifth data directory (PE32 or PE32+).
                int dir = opt + (BitConverter.ToUInt16(pe, opt) == 0x20B ? 112 : 96) + 4 * 8;
                int certOffset = BitConverter.ToInt32(pe, dir);
                // WIN_CERTIFICATE: dwLength, wRevision, wCertificateType 2 (PKCS#7 SignedData). It
                // must end the file, so that nothing outside the digest rides along.
                int certLength = BitConverter.ToInt32(pe, certOffset);
                if (certOffset <= dir || certOffset + BitConverter.ToInt32(pe, dir + 4) != pe.Length ||
                    BitConverter.ToUInt16(pe, certOffset + 6) != 2)
                    return false;

                SignedCms cms = new SignedCms();
                cms.Decode(pe.Skip(certOffset + 8).Take(certLength - 8).ToArray());
                cms.CheckSignature(false);
                if (cms.ContentInfo.ContentType.Value != "1.3.6.1.4.1.311.2.1.4" /*SpcIndirectDataContent*/ ||
                    cms.SignerInfos.Count != 1 ||
                    cms.SignerInfos[0].Certificate.GetNameInfo(X509NameType.SimpleName, false) != SIGNER_NAME)
                    return false;

                // The digest covers the file less the checksum, the certificate table entry and
                // the table itself; the signed content ends with it as an OCTET STRING.
                using (SHA256 sha = SHA256.Create())
                {
                    sha.TransformBlock(pe, 0, opt + 64, null, 0);
                    sha.TransformBlock(pe, opt + 68, dir - opt - 68, null, 0);
                    sha.TransformFinalBlock(pe, dir + 8, certOffset - dir - 8);
                    byte[] content = cms.ContentInfo.Content;
                    return content.Skip(content.Length - 34).SequenceEqual(new byte[] { 4, 32 }.Concat(sha.Hash));
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Starts the downloaded installer; false when it could not be started.
        /// </summary>
        public bool InstallUpdate()
        {
            try
            {
                return Process.Start(downloadedFile) != null;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// The token of new work: the one of the work under way, a new one after a cancel.
        /// </summary>
        private CancellationToken NewWork()
        {
            if (cts.IsCancellationRequested)
                cts = new CancellationTokenSource();
            return cts.Token;
        }

        /// <summary>
        /// An address on the update server, whose address is a setting (K2XRegistry).
        /// </summary>
        private static Uri ServerUri(string relative)
        {
            return new Uri(new Uri(K2XRegistry.GetUpdateServer()), relative);
        }

        /// <summary>
        /// Runs action on the UI thread unless its work was cancelled meanwhile (CancelUpdateCheck
        /// runs on the UI thread too) or the window is gone.
        /// </summary>
        private void OnUI(CancellationToken token, Action action)
        {
            try
            {
                MForm.BeginInvoke(new Action(() =>
                {
                    if (!token.IsCancellationRequested)
                        action();
                }));
            }
            catch (Exception) { /*The window was closed*/ }
        }
    }
}
