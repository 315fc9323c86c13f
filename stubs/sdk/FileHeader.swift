// Stands in for the FIT SDK file FileHeader.swift.
