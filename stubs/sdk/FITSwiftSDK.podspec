# Stands in for the FIT SDK file FITSwiftSDK.podspec.
