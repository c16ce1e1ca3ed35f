/* Stands in for ShaferFilechck.DLL, the native licence library that 001's SyneLin.LTools.Shafer
   calls through P/Invoke (NalpLib*, NSL*, NSA*). A library that always refuses: it opens and
   validates, holds no licence and grants nothing. The licence status is "Feature/Product not
   Found" (-4), every feature status is "not authorised" (FEATSTATUS_UNAUTH, -4), activation is
   "not authorised" (-115), and what a licence would give (expiry dates, licence info, user
   fields, certificates, feature check-outs, analytics) fails with NOT_LICENSED. Codes pass
   unshifted: the stand-in uses no security offset. */
#include <stdint.h>
#include <stdlib.h>
#include <string.h>

#define NOT_LICENSED (-4)
#define NOT_AUTHORIZED (-115)
#define NO_CONNECTION (-1)

static char *copy(const char *text)
{
    char *s = malloc(strlen(text) + 1);
    strcpy(s, text);
    return s;
}

int NalpLibOpen(const char *xmlParms) { (void)xmlParms; return 0; }
int NalpLibClose(void) { return 0; }

int NSLGetLicenseStatus(int *licenseStatus) { *licenseStatus = NOT_LICENSED; return 0; }
int NSLGetLicense(const char *licenseCode, int *licenseStatus, const char *regInfo)
{
    (void)licenseCode; (void)regInfo;
    *licenseStatus = NOT_AUTHORIZED;
    return NOT_AUTHORIZED;
}
int NSLReturnLicense(const char *licenseCode, int *licenseStatus)
{
    (void)licenseCode;
    *licenseStatus = NOT_LICENSED;
    return NOT_LICENSED;
}
int NSLGetLicenseInfo(char **licenseType, char **actType) { *licenseType = NULL; *actType = NULL; return NOT_LICENSED; }

int NSLSetCredentials(const char *username, const char *password, void *userAuthenticator, int dataSize, void *data)
{
    (void)username; (void)password; (void)userAuthenticator; (void)dataSize; (void)data;
    return NOT_LICENSED;
}
int NSLCheckCredentials(void) { return NOT_LICENSED; }
int NSLClearCredentials(void) { return 0; }

int NSLGetComputerID(char **computerID) { *computerID = copy("STAND-IN"); return 0; }

int NSLGetSubExpSec(uint32_t *expirySecs, uint32_t *epochSecs) { *expirySecs = 0; *epochSecs = 0; return NOT_LICENSED; }
int NSLGetSubExpDate(char **expiryDateTime) { *expiryDateTime = NULL; return NOT_LICENSED; }
int NSLGetTrialExpSec(int32_t *expirySecs, int32_t *epochSecs) { *expirySecs = 0; *epochSecs = 0; return NOT_LICENSED; }
int NSLGetTrialExpDate(char **expiryDateTime) { *expiryDateTime = NULL; return NOT_LICENSED; }
int NSLGetLeaseExpSec(int32_t *expirySecs, int32_t *epochSecs) { *expirySecs = 0; *epochSecs = 0; return NOT_LICENSED; }
int NSLGetLeaseExpDate(char **expiryDateTime) { *expiryDateTime = NULL; return NOT_LICENSED; }
int NSLGetMaintExpSec(int32_t *expirySecs, int32_t *epochSecs) { *expirySecs = 0; *epochSecs = 0; return NOT_LICENSED; }
int NSLGetMaintExpDate(char **expiryDateTime) { *expiryDateTime = NULL; return NOT_LICENSED; }

int NSLTestConnection2(uint32_t connTimeOut, uint32_t transTimeOut) { (void)connTimeOut; (void)transTimeOut; return NO_CONNECTION; }
int NSLGetUDFValue(const char *fieldname, char **fieldValue) { (void)fieldname; *fieldValue = NULL; return NOT_LICENSED; }
int NSLGetDeactivationCertReq(const char *licenseNumber, char **certificate) { (void)licenseNumber; *certificate = NULL; return NOT_LICENSED; }

int NalpGetErrorMsg(int errorNumber, char **errorMessage)
{
    *errorMessage = copy(errorNumber < 0 ? "Not licensed" : "No error");
    return 0;
}
int NSLFree(void *myVar) { free(myVar); return 0; }

int NSLCheckoutFeature(const char *featureName, int *featureStat, const char *licenseNo)
{
    (void)featureName; (void)licenseNo;
    *featureStat = NOT_LICENSED;
    return NOT_LICENSED;
}
int NSLReturnFeature(const char *featureName, const char *licenseNo) { (void)featureName; (void)licenseNo; return NOT_LICENSED; }
int NSLGetFeatureStatus(const char *featureName, int *featureStatus) { (void)featureName; *featureStatus = NOT_LICENSED; return 0; }

int NSAFeatureStart(const char *username, const char *featureCode, const char *nsaClientData, uint32_t *txnID)
{
    (void)username; (void)featureCode; (void)nsaClientData; (void)txnID;
    return NOT_LICENSED;
}
int NSAFeatureStop(const char *username, const char *featureCode, const char *nsaClientData, uint32_t *txnID)
{
    (void)username; (void)featureCode; (void)nsaClientData; (void)txnID;
    return NOT_LICENSED;
}
int NSAAppStop(const char *username, const char *nsaClientData, uint32_t *txnID) { (void)username; (void)nsaClientData; (void)txnID; return NOT_LICENSED; }
int NSAValidateLibrary(int customerID, int productID) { (void)customerID; (void)productID; return 0; }
int NSAGetPrivacy(void) { return 0; }
int NSASetPrivacy(short privSetting) { (void)privSetting; return 0; }
int NSASendCache(const char *username, uint32_t *txnID) { (void)username; (void)txnID; return NOT_LICENSED; }
