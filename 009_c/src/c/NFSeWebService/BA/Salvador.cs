using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace NFSeWebService.BA
{
    public class Salvador
    {
        public static sbyte cAmbiente;

        public string RecepcionarLoteRps(string loteXML, X509Certificate2 cer, uint iTimeOut)
        {
            EnvioLoteRPS enviarLoteRPS = new EnvioLoteRPS();
            try
            {
                enviarLoteRPS.ClientCertificates.Add(cer);
                enviarLoteRPS.Timeout = (int)iTimeOut;
                return enviarLoteRPS.EnviarLoteRPS(loteXML);
            }
            finally
            {
                enviarLoteRPS.Dispose();
            }
        }

        public string ConsultarLoteRps(string loteXML, X509Certificate2 cer, uint iTimeOut)
        {
            ConsultaLoteRPS consultaLoteRPS = new ConsultaLoteRPS();
            try
            {
                consultaLoteRPS.ClientCertificates.Add(cer);
                consultaLoteRPS.Timeout = (int)iTimeOut;
                return consultaLoteRPS.ConsultarLoteRPS(loteXML);
            }
            finally
            {
                consultaLoteRPS.Dispose();
            }
        }

        public string ConsultarNfse(string loteXML, X509Certificate2 cer, uint iTimeOut)
        {
            ConsultaNfse consultaNfse = new ConsultaNfse();
            try
            {
                consultaNfse.ClientCertificates.Add(cer);
                consultaNfse.Timeout = (int)iTimeOut;
                return consultaNfse.ConsultarNfse(loteXML);
            }
            finally
            {
                consultaNfse.Dispose();
            }
        }

        public string ConsultarNfsePorRps(string loteXML, X509Certificate2 cer, uint iTimeOut)
        {
            ConsultaNfseRPS consultaNfseRPS = new ConsultaNfseRPS();
            try
            {
                consultaNfseRPS.ClientCertificates.Add(cer);
                consultaNfseRPS.Timeout = (int)iTimeOut;
                return consultaNfseRPS.ConsultarNfseRPS(loteXML);
            }
            finally
            {
                consultaNfseRPS.Dispose();
            }
        }

        public string ConsultarSituacaoLoteRps(string loteXML, X509Certificate2 cer, uint iTimeOut)
        {
            ConsultaSituacaoLoteRPS consultaSituacaoLoteRPS = new ConsultaSituacaoLoteRPS();
            try
            {
                consultaSituacaoLoteRPS.ClientCertificates.Add(cer);
                consultaSituacaoLoteRPS.Timeout = (int)iTimeOut;
                return consultaSituacaoLoteRPS.ConsultarSituacaoLoteRPS(loteXML);
            }
            finally
            {
                consultaSituacaoLoteRPS.Dispose();
            }
        }

        public string ConsultarSituacaoNfse(string loteXML, X509Certificate2 cer, uint iTimeOut)
        {
            ConsultaSituacaoNfse consultaSituacaoNfse = new ConsultaSituacaoNfse();
            try
            {
                consultaSituacaoNfse.ClientCertificates.Add(cer);
                consultaSituacaoNfse.Timeout = (int)iTimeOut;
                return consultaSituacaoNfse.ConsultarSituacaoNfse(loteXML);
            }
            finally
            {
                consultaSituacaoNfse.Dispose();
            }
        }

        [GeneratedCode("wsdl", "2.0.50727.3038")]
        [DesignerCategory("code")]
        [WebServiceBinding(Namespace="http://tempuri.org/", Name="BasicHttpBinding_IEnvioLoteRPS")]
        [DebuggerStepThrough]
        private class EnvioLoteRPS : SoapHttpClientProtocol
        {
            public EnvioLoteRPS()
            {
                if (Salvador.cAmbiente == 2)
                {
                    this.Url = "https://nfsehml.sefaz.salvador.ba.gov.br/EnvioLoteRPS/EnvioLoteRPS.svc";
                }
                else if (Salvador.cAmbiente == 1)
                {
                    this.Url = "https://nfse.sefaz.salvador.ba.gov.br/ENVIOLOTERPS/EnvioLoteRPS.svc";
                }
            }

            [SoapDocumentMethod("http://tempuri.org/IEnvioLoteRPS/EnviarLoteRPS", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
            [return: XmlElement(IsNullable=true)]
            public string EnviarLoteRPS([XmlElement(IsNullable=true)] string loteXML)
            {
                object[] parametros = new object[] {loteXML};
                return (string)this.Invoke("EnviarLoteRPS", parametros)[0];
            }
        }

        [WebServiceBinding(Namespace="http://tempuri.org/", Name="BasicHttpBinding_IConsultaLoteRPS")]
        [GeneratedCode("wsdl", "2.0.50727.3038")]
        [DebuggerStepThrough]
        [DesignerCategory("code")]
        private class ConsultaLoteRPS : SoapHttpClientProtocol
        {
            public ConsultaLoteRPS()
            {
                if (Salvador.cAmbiente == 2)
                {
                    this.Url = "https://nfsehml.sefaz.salvador.ba.gov.br/ConsultaLoteRPS/ConsultaLoteRPS.svc";
                }
                else if (Salvador.cAmbiente == 1)
                {
                    this.Url = "https://nfse.sefaz.salvador.ba.gov.br/CONSULTALOTERPS/ConsultaLoteRPS.svc";
                }
            }

            [SoapDocumentMethod("http://tempuri.org/IConsultaLoteRPS/ConsultarLoteRPS", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
            [return: XmlElement(IsNullable=true)]
            public string ConsultarLoteRPS([XmlElement(IsNullable=true)] string loteXML)
            {
                object[] parametros = new object[] {loteXML};
                return (string)this.Invoke("ConsultarLoteRPS", parametros)[0];
            }
        }

        [GeneratedCode("wsdl", "2.0.50727.3038")]
        [WebServiceBinding(Namespace="http://tempuri.org/", Name="BasicHttpBinding_IConsultaNfse")]
        [DesignerCategory("code")]
        [DebuggerStepThrough]
        private class ConsultaNfse : SoapHttpClientProtocol
        {
            public ConsultaNfse()
            {
                if (Salvador.cAmbiente == 2)
                {
                    this.Url = "https://nfsehml.sefaz.salvador.ba.gov.br/ConsultaNfse/ConsultaNfse.svc";
                }
                else if (Salvador.cAmbiente == 1)
                {
                    this.Url = "https://nfse.sefaz.salvador.ba.gov.br/CONSULTANFSE/ConsultaNfse.svc";
                }
            }

            [SoapDocumentMethod("http://tempuri.org/IConsultaNfse/ConsultarNfse", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
            [return: XmlElement(IsNullable=true)]
            public string ConsultarNfse([XmlElement(IsNullable=true)] string consultaxml)
            {
                object[] parametros = new object[] {consultaxml};
                return (string)this.Invoke("ConsultarNfse", parametros)[0];
            }
        }

        [GeneratedCode("wsdl", "2.0.50727.3038")]
        [WebServiceBinding(Namespace="http://tempuri.org/", Name="BasicHttpBinding_IConsultaNfseRPS")]
        [DebuggerStepThrough]
        [DesignerCategory("code")]
        private class ConsultaNfseRPS : SoapHttpClientProtocol
        {
            public ConsultaNfseRPS()
            {
                if (Salvador.cAmbiente == 2)
                {
                    this.Url = "https://nfsehml.sefaz.salvador.ba.gov.br/ConsultaNfseRPS/ConsultaNfseRPS.svc";
                }
                else if (Salvador.cAmbiente == 1)
                {
                    this.Url = "https://nfse.sefaz.salvador.ba.gov.br/CONSULTANFSERPS/ConsultaNfseRPS.svc";
                }
            }

            [SoapDocumentMethod("http://tempuri.org/IConsultaNfseRPS/ConsultarNfseRPS", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
            [return: XmlElement(IsNullable=true)]
            public string ConsultarNfseRPS([XmlElement(IsNullable=true)] string consultaxml)
            {
                object[] parametros = new object[] {consultaxml};
                return (string)this.Invoke("ConsultarNfseRPS", parametros)[0];
            }
        }

        [WebServiceBinding(Namespace="http://tempuri.org/", Name="BasicHttpBinding_IConsultaSituacaoLoteRPS")]
        [GeneratedCode("wsdl", "2.0.50727.3038")]
        [DesignerCategory("code")]
        [DebuggerStepThrough]
        private class ConsultaSituacaoLoteRPS : SoapHttpClientProtocol
        {
            public ConsultaSituacaoLoteRPS()
            {
                if (Salvador.cAmbiente == 2)
                {
                    this.Url = "https://nfsehml.sefaz.salvador.ba.gov.br/ConsultaSituacaoLoteRPS/ConsultaSituacaoLoteRPS.svc";
                }
                else if (Salvador.cAmbiente == 1)
                {
                    this.Url = "https://nfse.sefaz.salvador.ba.gov.br/CONSULTASITUACAOLOTERPS/ConsultaSituacaoLoteRPS.svc";
                }
            }

            [SoapDocumentMethod("http://tempuri.org/IConsultaSituacaoLoteRPS/ConsultarSituacaoLoteRPS", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
            [return: XmlElement(IsNullable=true)]
            public string ConsultarSituacaoLoteRPS([XmlElement(IsNullable=true)] string loteXML)
            {
                object[] parametros = new object[] {loteXML};
                return (string)this.Invoke("ConsultarSituacaoLoteRPS", parametros)[0];
            }
        }

        [WebServiceBinding(Namespace="http://tempuri.org/", Name="BasicHttpBinding_IConsultaSituacaoNfse")]
        [GeneratedCode("wsdl", "2.0.50727.3038")]
        [DebuggerStepThrough]
        [DesignerCategory("code")]
        private class ConsultaSituacaoNfse : SoapHttpClientProtocol
        {
            public ConsultaSituacaoNfse()
            {
                if (Salvador.cAmbiente == 2)
                {
                    this.Url = "https://nfsehml.sefaz.salvador.ba.gov.br/ConsultaSituacaoNfse/ConsultaSituacaoNfse.svc";
                }
                else if (Salvador.cAmbiente == 1)
                {
                    this.Url = "https://nfse.sefaz.salvador.ba.gov.br/CONSULTASITUACAONFSE/ConsultaSituacaoNfse.svc";
                }
            }

            [SoapDocumentMethod("http://tempuri.org/IConsultaSituacaoNfse/ConsultarSituacaoNfse", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
            [return: XmlElement(IsNullable=true)]
            public string ConsultarSituacaoNfse([XmlElement(IsNullable=true)] string consultaXml)
            {
                object[] parametros = new object[] {consultaXml};
                return (string)this.Invoke("ConsultarSituacaoNfse", parametros)[0];
            }
        }
    }
}

namespace NFSNFE.NFSeException
{
    internal class GenericException : CNFSAUTOException
    {
        public GenericException(string sErro, string sSolution, int hrRetorno) : base(sErro + "\n" + sSolution, hrRetorno)
        {
        }
    }

    internal class CertificadoDigitalException : GenericException
    {
        public CertificadoDigitalException(string sErro, string sSolution, int hrRetorno) : base(sErro, sSolution, hrRetorno)
        {
        }
    }

    internal class AssinaturaDigitalException : GenericException
    {
        public AssinaturaDigitalException(string sErro, string sSolution, int hrRetorno) : base(sErro, sSolution, hrRetorno)
        {
        }
    }

    internal class ValidacaoXmlException : GenericException
    {
        public ValidacaoXmlException(string sErro, string sSolution, int hrRetorno) : base(sErro, sSolution, hrRetorno)
        {
        }
    }

    internal class ControleException : GenericException
    {
        public ControleException(string sErro, string sSolution, int hrRetorno) : base(sErro, sSolution, hrRetorno)
        {
        }
    }

    internal class StatusException : GenericException
    {
        public StatusException(string sErro, string sSolution, int hrRetorno) : base(sErro, sSolution, hrRetorno)
        {
        }
    }

    internal class EstruturaException : GenericException
    {
        public EstruturaException(string sErro, string sSolution, int hrRetorno) : base(sErro, sSolution, hrRetorno)
        {
        }
    }
}

namespace NFSNFE
{
    public class CValidadorXMLNfe
    {
        private bool m_bTeveErro;

        private string m_Erros;

        public CValidadorXMLNfe()
        {
            this.m_bTeveErro = false;
        }

        public bool Faca(TextReader xmlText, string sArquivoXSD, string sNamespace)
        {
            XmlReader leitor = null;
            this.m_bTeveErro = false;
            this.m_Erros = null;
            try
            {
                XmlReaderSettings configuracao = new XmlReaderSettings();
                configuracao.Schemas.Add(sNamespace, sArquivoXSD);
                configuracao.ValidationType = ValidationType.Schema;
                configuracao.ValidationEventHandler += new ValidationEventHandler(this.EventoValidador);
                configuracao.ValidationFlags = configuracao.ValidationFlags | XmlSchemaValidationFlags.ReportValidationWarnings;
                leitor = XmlReader.Create(xmlText, configuracao);
                while (leitor.Read())
                {
                }
            }
            catch (Exception ex)
            {
                this.m_Erros = ex.Message;
                this.m_bTeveErro = true;
            }
            finally
            {
                if (leitor != null)
                {
                    leitor.Close();
                }
            }

            return !this.m_bTeveErro;
        }

        public bool Faca(string sArquivoXML, string sArquivoXSD, string sNamespace)
        {
            XmlReader leitor = null;
            this.m_bTeveErro = false;
            this.m_Erros = null;
            try
            {
                XmlReaderSettings configuracao = new XmlReaderSettings();
                configuracao.Schemas.Add(sNamespace, sArquivoXSD);
                configuracao.ValidationType = ValidationType.Schema;
                configuracao.ValidationEventHandler += new ValidationEventHandler(this.EventoValidador);
                configuracao.ValidationFlags = configuracao.ValidationFlags | XmlSchemaValidationFlags.ReportValidationWarnings;
                leitor = XmlReader.Create(sArquivoXML, configuracao);
                while (leitor.Read())
                {
                }
            }
            catch (Exception ex)
            {
                this.m_Erros = ex.Message;
                this.m_bTeveErro = true;
            }
            finally
            {
                if (leitor != null)
                {
                    leitor.Close();
                }
            }

            return !this.m_bTeveErro;
        }

        private void EventoValidador(object sender, ValidationEventArgs e)
        {
            if (e.Severity == XmlSeverityType.Error)
            {
                this.m_bTeveErro = true;
                this.m_Erros += string.Format("ERROR Linha: {0}, Coluna: {1}, Descrição: {2}\r\n", e.Exception.LineNumber, e.Exception.LinePosition, e.Message);
            }
        }
    }
}
